using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Engine;
using Engine.Graphics;
using Game;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Widget;
using Android.Provider;
using Java.Interop;
using Android.Webkit;
using Java.Util;
using Android.Net;
using Engine.engine.web;
using SimpleJson;
using Android.Telephony;
using Android.Content.PM;

public static class AnalyticsManager
{

    #region member

    private static IntPtr m_flurryClass;
    private static IntPtr m_flurryExit;
    private static IntPtr m_flurryPromote;
    private static IntPtr m_flurryFull;
    private static IntPtr m_flurryFullPoint;
    private static IntPtr m_flurryPause;
    private static IntPtr m_flurryResume;
    private static IntPtr m_flurryShare;
    private static IntPtr m_flurryCheck;
    private static IntPtr m_flurryRate;
    private static IntPtr m_flurryGod;
    private static IntPtr m_flurryDebug;
    private static IntPtr m_flurryRemoveAds;
    private static IntPtr m_flurryIsAdRemoved;
    private static IntPtr m_flurryFullSaving;
    private static IntPtr m_requestNextAdTime;
    private static IntPtr m_nativeRequestParams;
    private static IntPtr m_logParams;
    private static List<string> mBlockList = new List<string>();
    private static IntPtr m_unlockBlock;
    private static IntPtr m_isBlocked;
    private static IntPtr m_flurryFullInv;
    private static bool isInited = false;
    private static IntPtr m_resultCallback;
    private static IntPtr m_logHandler;
    private static IntPtr m_openFeedback;
    private static IntPtr m_setIapkey;

    private static IntPtr m_bannerOperator;

    private static IntPtr m_rewardAd;

    private static IntPtr m_checkRewardAd;

    private static IntPtr m_analyticsEvent;


    private static IntPtr m_initIds;

    private static AdItem mAd = null;

    private static string mMediationAd;

    private static int level = 1;

    private static bool mIsCracked = false;
    public static bool writeFakeSet = false;
    public static string AnalyticsVersion
    {
        get { return VersionsManager.Version + " " + (MarketplaceManager.IsTrialMode ? "trial" : "full"); }
    }

    public static void SetCracked()
    {
        mIsCracked = true;
    }

    public static bool GetCracked()
    {
        return mIsCracked;
    }

    public static void InitBase()
    {
        try
        {
            m_flurryClass = JNIEnv.FindClass("com/google/android/gms/actions/s");
            m_flurryExit = JNIEnv.GetStaticMethodID(m_flurryClass, "exit", "()V");
            m_flurryPromote = JNIEnv.GetStaticMethodID(m_flurryClass, "promote", "()V");
            m_flurryFull = JNIEnv.GetStaticMethodID(m_flurryClass, "full", "()V");
            m_flurryFullSaving = JNIEnv.GetStaticMethodID(m_flurryClass, "fullsaving", "()V");
            m_flurryFullInv = JNIEnv.GetStaticMethodID(m_flurryClass, "fullinv", "()V");
            m_flurryPause = JNIEnv.GetStaticMethodID(m_flurryClass, "pause", "()V");
            m_flurryResume = JNIEnv.GetStaticMethodID(m_flurryClass, "resume", "()V");
            m_flurryShare = JNIEnv.GetStaticMethodID(m_flurryClass, "share", "()V");
            m_flurryCheck = JNIEnv.GetStaticMethodID(m_flurryClass, "check", "()I");
            m_flurryRate = JNIEnv.GetStaticMethodID(m_flurryClass, "rate", "()V");
            m_flurryGod = JNIEnv.GetStaticMethodID(m_flurryClass, "god", "()V");
            m_openFeedback = JNIEnv.GetStaticMethodID(m_flurryClass, "openfeedback", "()V");
            m_flurryDebug = JNIEnv.GetStaticMethodID(m_flurryClass, "debug", "()Z");
            m_flurryRemoveAds = JNIEnv.GetStaticMethodID(m_flurryClass, "removeads", "()V");
            m_flurryIsAdRemoved = JNIEnv.GetStaticMethodID(m_flurryClass, "isadsremoved", "()Z");
            m_requestNextAdTime = JNIEnv.GetStaticMethodID(m_flurryClass, "adtime", "()I");
            m_logParams = JNIEnv.GetStaticMethodID(m_flurryClass, "logparams", "(I)V");
            m_unlockBlock = JNIEnv.GetStaticMethodID(m_flurryClass, "unlockblock", "(I)V");
            m_isBlocked = JNIEnv.GetStaticMethodID(m_flurryClass, "isblocked", "(I)Z");
            m_resultCallback = JNIEnv.GetStaticMethodID(m_flurryClass, "callbackResult", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            m_logHandler = JNIEnv.GetStaticMethodID(m_flurryClass, "log", "(Ljava/lang/String;)V");
            m_nativeRequestParams = JNIEnv.GetStaticMethodID(m_flurryClass, "getparams", "()Ljava/lang/String;");
            m_setIapkey = JNIEnv.GetStaticMethodID(m_flurryClass, "setIbparams", "(Ljava/lang/String;Ljava/lang/String;)V");
            m_bannerOperator = JNIEnv.GetStaticMethodID(m_flurryClass, "bannerOperator", "(Ljava/lang/String;)V");
            m_flurryFullPoint = JNIEnv.GetStaticMethodID(m_flurryClass, "full", "(I)V");

            m_rewardAd = JNIEnv.GetStaticMethodID(m_flurryClass, "reward", "(I)V");

            m_checkRewardAd = JNIEnv.GetStaticMethodID(m_flurryClass, "checkRewardIsReady", "()Z");

            m_analyticsEvent = JNIEnv.GetStaticMethodID(m_flurryClass, "LogEvent", "(Ljava/lang/String;)V");

            m_initIds = JNIEnv.GetStaticMethodID(m_flurryClass, "InitIds", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");

        }
        catch (Exception e)
        {
            Log.Warning("AnalyticsManager initialization failed. Reason: " + e);
            Window.Close();
        }
    }

    public static void Initialize()
    {
        Window.Activated += delegate ()
        {
            Start();
        };

        Window.Deactivated += delegate ()
        {
            Stop();
        };

        Window.Closed += delegate ()
        {
            Stop();
        };
        SetIAPKey();
        SharePreferenceUtils.Initializer(Window.Activity);
        LogD("Init Ok");
    }

    #endregion

    #region live cycle

    public static void LogError(string message, Exception error)
    {
        LogEvent("[Error]", error.Message);
    }

    public static void LogEvent(string eventName, string parameters)
    {
        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_logHandler)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, m_logHandler, new JValue(new Java.Lang.String(eventName + " " + parameters)));
        }
    }

    public static void Banner(bool isShow)
    {
        string op = "hide";
        if (isShow)
            op = "show";

        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_bannerOperator)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, m_bannerOperator, new JValue(new Java.Lang.String(op)));
        }
    }

    public static void SendFirebaseEvent(string data)
    {
        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_analyticsEvent)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, m_analyticsEvent, new JValue(new Java.Lang.String(data)));
        }
    }
    public static void Reward(int adpoint)
    {
        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_rewardAd)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, m_rewardAd, new JValue(adpoint));
        }
    }

    public static bool CheckReward()
    {
        LogE("CheckReward");

        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_checkRewardAd)
        {
            return JNIEnv.CallStaticBooleanMethod(m_flurryClass, m_checkRewardAd);
        }
        return false;
    }

    private static void Start()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryResume)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryResume);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    private static void Stop()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryPause)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryPause);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStopSession() failed. Reason: " + e);
        }
    }



    public static void Share()
    {
        Intent sendIntent = new Intent();
        sendIntent.SetAction(Intent.ActionSend);
        sendIntent.SetType("text/plain");
        sendIntent.PutExtra(Intent.ExtraSubject, "Share");
        sendIntent.PutExtra(Intent.ExtraText, GGConst.GamePlaystoreUrl + GenUtmParams("share"));
        Window.Activity.StartActivity(Intent.CreateChooser(sendIntent, "Share With"));
    }

    public static void Exit()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryExit)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryExit);
            }
            else
            {
                Window.Close();
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void Promote()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryPromote)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryPromote);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void Full()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryFull)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryFull);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void Full(int adpoint)
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryFullPoint)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryFullPoint, new JValue(adpoint));
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }
    public static bool IsCrackedGame()
    {
        LogE("Java hash: " + GetJavaHash() );
        LogE("Native hash: " + Engine.Utilities.GetHash() );
        LogE("Code hash: " + GGConst.GameHashCode );
        if (mIsCracked == true)
            return mIsCracked;

        if (mIsCracked == false)
        {
            if (GetJavaHash() != GGConst.GameHashCode)
            {
                mIsCracked = true;
                Window.Close();
            }
        }

        if (mIsCracked == false)
        {
            if (Engine.Utilities.GetHash() != GGConst.GameHashCode)
            {
                mIsCracked = true;
                Window.Close();
            }
        }

        if (mIsCracked == false)
        {
            if (GetJavaHash() != Engine.Utilities.GetHash())
            {
                mIsCracked = true;
            }
        }

        if (mIsCracked == false)
        {
            if (!Window.Activity.PackageName.Equals(GGConst.GamePackageName))
            {
                mIsCracked = true;
                Window.Close();
            }

        }
        return mIsCracked;
    }

    public static void Rate()
    {
        Intent intent = new Intent();
        intent.SetAction(Intent.ActionView);
        intent.SetData(Android.Net.Uri.Parse(GGConst.GamePlaystoreUrl));
        Window.Activity.StartActivity(intent);
    }

    public static void LogE(string str)
    {
        LogEvent("[LogE]", str);
    }

    public static void LogD(string str)
    {
        LogEvent("[LogD]", str);
    }

    public static void LogI(string str)
    {
        LogEvent("[LogI]", str);
    }

    public static bool IsDebug()
    {
        return false;
    }

    public static bool IsAdsRemoved()
    {
        bool bRet = false;
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryIsAdRemoved)
            {
                bRet = JNIEnv.CallStaticBooleanMethod(m_flurryClass, m_flurryIsAdRemoved);
            }

            return bRet;
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
            return bRet;
        }
    }

    private static void OpenVip()
    {
        Intent intent = new Intent();
        intent.SetAction(Intent.ActionView);
        intent.SetData(Android.Net.Uri.Parse(GGConst.GamePlaystoreUrlVip));
        Window.Activity.StartActivity(intent);
    }

    public static void RemoveAds()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryRemoveAds)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryRemoveAds);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void FullSaving()
    {
        try
        {
            if (level < 2)
            {
                return;
            }

            if (GetCracked() == true)
            {
                DialogAds ad = AdsManager.PickOneDialogAd();
                if(ad != null) DialogsManager.ShowDialog(null, ad);
                else
                {
                    AdsManager.ShowUnityFullAds();
                }
            }
            else if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryFullSaving)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryFullSaving);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static int NextAdTime()
    {
        int bRet = 0;
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_nativeRequestParams)
            {
                bRet = JNIEnv.CallStaticIntMethod(m_flurryClass, m_requestNextAdTime);
            }

            return bRet;
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
            return bRet;
        }
    }

    public static string[] GetNativeParams()
    {
        string strRet = "";
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_nativeRequestParams)
            {
                strRet = JNIEnv.GetString(JNIEnv.CallStaticObjectMethod(m_flurryClass, m_nativeRequestParams), JniHandleOwnership.TransferLocalRef);
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }

        string[] arrRet = strRet.Split(';');
        LogParams(arrRet.Length);

        return arrRet;
    }

    public static void LogParams(int length)
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_logParams)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_logParams, new JValue(length));
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void UnlockBlock(int slotIndex)
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_unlockBlock)
            {
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_unlockBlock, new JValue(slotIndex));
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }

    public static void LoadBlockList()
    {
    }

    public static bool IsBlocked(int slotIndex)
    {
        bool bRet = false;
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_isBlocked)
            {
                bRet = JNIEnv.CallStaticBooleanMethod(m_flurryClass, m_isBlocked, new JValue(slotIndex));
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
            return bRet;
        }
        return bRet;
    }

    public static void FullInv()
    {
        try
        {
            if (GetCracked())
            {
                DialogAds ad = AdsManager.PickOneDialogAd();
                if (ad != null) DialogsManager.ShowDialog(null, ad);
                else
                {
                    AdsManager.ShowUnityFullAds();
                }
            }
            else
            {
                if (level < 1)
                {
                    return;
                }
                if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_flurryFullInv)
                {
                    JNIEnv.CallStaticVoidMethod(m_flurryClass, m_flurryFullInv);
                }
            }
        }
        catch (Exception e)
        {
            Log.Warning("Flurry onStartSession() failed. Reason: " + e);
        }
    }
    #endregion

    #region activity
    public static async void Create()
    {
        if (isInited) return;
        isInited = true;

        try
        {
            string guid = SharePreferenceUtils.Get(Window.Activity.PackageName + WebConst.GUID_KEY);
            if (guid == null)
            {
                guid = "";
            }

            string refstr = SharePreferenceUtils.Get(Window.Activity.PackageName + WebConst.REF_KEY);
            if (refstr == null)
            {
                refstr = "";
            }

            string feedback = SharePreferenceUtils.Get(Window.Activity.PackageName + WebConst.FEEDBACK_KEY);
            if (feedback == null)
            {
                feedback = "";
            }

            string rating = SharePreferenceUtils.Get(Window.Activity.PackageName + WebConst.RATING_KEY);
            if (rating == null)
            {
                rating = "";
            }

            string installStr = SharePreferenceUtils.GetLong(Window.Activity.PackageName + WebConst.INSTALL_KEY);
            if (installStr == null)
            {
                installStr = "";
            }

            string totaltime = SharePreferenceUtils.GetLong(Window.Activity.PackageName + WebConst.PLAY_TIME_KEY);
            if (totaltime == null)
            {
                totaltime = "";
            }

            if (installStr.Equals("") || installStr.Equals("null"))
            {
                installStr = Java.Lang.JavaSystem.CurrentTimeMillis() + "";
                SharePreferenceUtils.Put(Window.Activity.PackageName + WebConst.INSTALL_KEY, installStr);
            }

            string hash = $"{Utilities.GetHash()}";
            string model = Build.Model == null ? "" : Build.Model;
            string sdkint = $"{Build.VERSION.SdkInt}";
            string vname = Window.Activity.PackageManager.GetPackageInfo(Window.Activity.PackageName, 0).VersionName == null ? "" : Window.Activity.PackageManager.GetPackageInfo(Window.Activity.PackageName, 0).VersionName;
            string vcode = $"{Window.Activity.PackageManager.GetPackageInfo(Window.Activity.PackageName, 0).VersionCode}";
            string country = Java.Util.Locale.Default.GetDisplayLanguage(Java.Util.Locale.Default);
            string province = Java.Util.Locale.Default.GetDisplayCountry(Java.Util.Locale.Default);

            ParamItems items = new ParamItems(guid, refstr, installStr, Window.Activity.PackageName, hash, model, sdkint, vname, vcode, country, province, totaltime, rating, feedback, GGConst.Channel, GGConst.GamePackageNameNative);
            var url = GGConst.GameUrl;

            if (IsCrackedGame() == true)
            {
                LogD("cr game");
                SetCracked();
                url = GGConst.CrackedGameUrl;
            }

            var str = await HttpUtils.GetRemoteDatas(url, items);
            LogD(str ?? "");
            if (str != null)
            {
                CallBack(str);
            }
            else if (IsCrackedGame() == true)
            {
                str = await HttpUtils.GetRemoteDatas(GGConst.BACKUP_SERVERURL, items);
                if (str != null)
                {
                    CallBack(str);
                }
                else
                {
                    Window.Close();
                }
            }
        }
        catch (Exception e)
        {
            LogE(e.ToString());
        }

    }

    private static async void TestInterface()
    {
        var url = "http://203.0.113.11/api/web/index.php/service/getuserdeviceinfo?user_pseudo_id=USER_PSEUDO_ID";
        try
        {
            var str = await HttpUtils.GetRemoteDatas(url);
            if (str != null)
            {
                Log.Debug(str);
            }
        }
        catch (Exception e)
        {
            e.ToString();
        }
    }

    private static int GetJavaHash()
    {
        return JNIEnv.CallStaticIntMethod(m_flurryClass, m_flurryCheck);
    }

    public static void OpenFeedback()
    {
        try
        {
            if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_openFeedback)
                JNIEnv.CallStaticVoidMethod(m_flurryClass, m_openFeedback);
        }
        catch (Exception ex)
        {
            Log.Warning("Flurry onStopSession() failed. Reason: " + ex);
        }
    }

    public static void ShowBaseAd()
    {
        if (mAd == null)
            return;
        if (mAd.adType >= 2)
            return;

        bool isOk = false;
        if (mAd.adType % 2 == 1)
        {
            isOk = true;
        }

        DialogsManager.ShowDialog(null, new MessageDialog(mAd.adTitle, mAd.adContent, 
            "Yes", null, 
            (button) => 
        {
            if (button == MessageDialogButton.Button1)
            {
                Utilities.OpenUrlBrowser(mAd.adClickUrl);
            }
        }, isOk));

    }

    public static void SetIAPKey()
    {
        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_setIapkey)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, 
                                                m_setIapkey, 
                                                new JValue(new Java.Lang.String(GGConst.IAP_KEY)),
                                                new JValue(new Java.Lang.String(GGConst.IAP_REMOVE_ADS)));
        }
    }

    public static void InitIds()
    {
        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_initIds)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass,
                                        m_initIds,
                                        new JValue(new Java.Lang.String(GGConst.ADMOB_BANNER)),
                                        new JValue(new Java.Lang.String(GGConst.ADMOB_RECT)),
                                        new JValue(new Java.Lang.String(GGConst.ADMOB_FULL)),
                                        new JValue(new Java.Lang.String(GGConst.ADMOB_REWARD)));
        }
    }

    public static string GenUtmParams(string mediation)
    {
        string utm = $"?utm_source={GGConst.Game_ID}&utm_medium={mediation}&utm_campaign={SharePreferenceUtils.Get(Window.Activity.PackageName + WebConst.GUID_KEY)}";
        return utm;
    }
    public static void CallBack(string webStr)
    {
        webStr = webStr.Replace("\\", "");
        webStr = webStr.Replace("u003d", "=");
        if (webStr.StartsWith("\""))
        {
            int firstPos = webStr.IndexOf("\"") + 1;
            int length = webStr.LastIndexOf("\"") - firstPos;
            webStr = webStr.Substring(firstPos, length);
        }
        var rs = (RemoteResult) SimpleJson.SimpleJson.DeserializeObject(webStr,typeof(RemoteResult));
        int.TryParse(rs.level, out level);
        if (rs.fuck != null && rs.fuck.Equals("fuck"))
        {
            if (rs.extAds.StartsWith("http") || rs.extAds.StartsWith("market"))
            {
                try
                {
                    if (!rs.extAds.EndsWith(".zip"))
                        Utilities.OpenUrlBrowser(rs.extAds);
                }
                catch (Exception e)
                {
                    Log.Debug(e.Message);
                    Window.Close();
                }
            }
            Window.Close();
        }
        ProcessBaseAds(rs.extAds);
        ProcessToken(rs.token);
        ProcessMediationAds(rs.extAds);
        ProcessMoneyAdsId(rs.moneyAds);
        ProcessFakeSet(rs.fakeset);

        if (IntPtr.Zero != m_flurryClass && IntPtr.Zero != m_resultCallback)
        {
            JNIEnv.CallStaticVoidMethod(m_flurryClass, m_resultCallback, 
                new JValue(new Java.Lang.String(rs.level)), 
                new JValue(new Java.Lang.String($"{rs.maxadcount}")), 
                new JValue(new Java.Lang.String(rs.extAds)));
        }
    }

    private static void ProcessMoneyAdsId(string ad)
    {
        if (ad == null || ad.Trim().Equals(""))
            return;

        try
        {
            string[] moneyAds = ad.Split("|");
            foreach(string moneyAd in moneyAds)
            {
                string[] arrayMoneyAd = moneyAd.Split("-");
                string key = arrayMoneyAd[0];
                string value = arrayMoneyAd[1];
                AdsManager.SetMoneyAdsId(key, value);
            }
        }
        catch(Exception ex)
        {
            LogE(ex.Message);
        }
    }

    private static void ProcessToken(string ad)
    {
        if (ad == null || ad.Trim().Equals(""))
            return;
        if (ad.IndexOf("|") > 0)
        {
            string [] tokens = ad.Split("|");
            GGConst.AWS_ACCESS_KEY_ID = tokens[0].Trim();
            GGConst.AWS_SECRET_ACCESS_KEY = tokens[1].Trim();

        }
        else
        {
            GGConst.DOWNLOAD_TOKEN = ad;
        }

    }

    private static void ProcessMediationAds(string ad)
    {
        if (ad == null || ad.Trim().Equals(""))
            return;

        mMediationAd = ad;
        if (mMediationAd != null && mMediationAd.EndsWith(".zip") && mMediationAd.StartsWith("http"))
        {
            AdsManager.FetchAdsPackage(mMediationAd, true);
        }
    }

    private static void ProcessFakeSet(string ad)
    {
        if (ad == null || ad.Trim().Equals(""))
            return;
        if (ad.Equals("true"))
        {
            writeFakeSet = true;
        }
    }
    private static void ProcessBaseAds(string extAds)
    {
        if (extAds == null)
            return;
        string[] fields = extAds.Split("|");
        if (fields == null || fields.Length < 12)
            return;
        try
        {
            int blockCount = int.Parse(fields[5]);
            mAd = new AdItem(fields);
        }
        catch (Exception e)
        {
            Log.Debug(e.Message);
            Window.Close();
        }

    }

    #endregion
}
