// Stand-in for the company SDK's application base; no ad network, billing, analytics or server here: ads report watched, purchases unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

public class YHApplication : MonoBehaviour
{
    public enum Channel { appstore, android_oppo }
    public enum TapticImpactType { Light, Medium, Heavy }
    public class IapProduct { public string productId; }

    public string appTag = "host";
    public Channel channel = Channel.appstore;
    public bool appTrackingTransparencyEnable;
    public bool AdsDisable;
    public bool IsTapticImpactOpened = true;
    public List<IapProduct> IapProdcuts = new List<IapProduct> { new IapProduct { productId = "noads" } };
    public string RemoteConfigJson;
    public List<string> Notifications = new List<string>();
    public event Action onADWasClicked;
    public event Action onGetRemoteParamsCompleted;

    readonly List<string> owned = new List<string>();
    readonly Dictionary<string, string> nativeValues = new Dictionary<string, string>();

    protected virtual void Awake() => DontDestroyOnLoad(gameObject);

    void Start()
    {
        Debug.Log("[SDK] remote params ready");
        onGetRemoteParamsCompleted?.Invoke();
    }

    public void Login() => Debug.Log("[SDK] Login");
    public void QuitApp() { Debug.Log("[SDK] QuitApp"); Application.Quit(); }
    public void GotoAppSettings() => Debug.Log("[SDK] GotoAppSettings");
    public void SetKeyValue2NativeCode(string key, string value) => nativeValues[key] = value;

    public void RegisterLocalNotification() => Debug.Log("[Notify] register");
    public void ClearAllLocalNotifications() { Notifications.Clear(); Debug.Log("[Notify] cleared"); }
    public void AddCommonLocalNotifications(string nextDay, string thirdDay, string fourthDay)
    {
        foreach (string s in new[] { nextDay, thirdDay, fourthDay }) { Notifications.Add(s); Debug.Log("[Notify] " + s); }
    }

    public void AnalyticsCustom(string eventName, Dictionary<string, object> parameters) =>
        Debug.Log("[Track] " + eventName + " {" + string.Join(", ", (parameters ?? new Dictionary<string, object>()).Select(p => p.Key + "=" + p.Value)) + "}");
    public void AnalyticsCustomWithEventToken(string eventName, string eventToken) => Debug.Log("[Track] " + eventName + " token=" + eventToken);

    JsonData Remote(string key)
    {
        try
        {
            JsonData d = GetRemoteOriginalJsonData();
            return d != null && d.IsObject && d.Keys.Contains(key) ? d[key] : null;
        }
        catch (Exception) { return null; }
    }

    public bool GetRemoteBool(string key, bool defaultValue) => Remote(key) is JsonData v && bool.TryParse(v.ToString(), out bool b) ? b : defaultValue;
    public int GetRemoteInt(string key, int defaultValue) => Remote(key) is JsonData v && int.TryParse(v.ToString(), out int i) ? i : defaultValue;
    public JsonData GetRemoteOriginalJsonData() => RemoteConfigJson == null ? null : JsonMapper.ToObject(RemoteConfigJson);

    public void ShowBanner(bool top) => Debug.Log("[Ads] banner shown");
    public void HideBanner() => Debug.Log("[Ads] banner hidden");
    public bool IsInterstitialAdAvailable() => true;
    public void ShowInterstitialAd(Action onClosed) { Debug.Log("[Ads] interstitial shown"); onClosed?.Invoke(); }
    public bool IsIncentivizedAdAvailable() => true;
    public void ShowIncentivizedAd(Action<bool> onResult, float timeout) { Debug.Log("[Ads] rewarded ad watched"); onResult?.Invoke(true); }
    public void DisableAds() { AdsDisable = true; Debug.Log("[Ads] disabled"); }

    // Test hook: makes IapBuy/IapRestore report this product as owned.
    public void SetPurchasedForTest(string productId) { if (!owned.Contains(productId)) owned.Add(productId); }
    public void IapBuy(string productId, Action<bool, string, string> onResult)
    {
        bool ok = owned.Contains(productId);
        Debug.Log("[IAP] buy " + productId + (ok ? " owned" : " not paid"));
        onResult?.Invoke(ok, productId, "");
    }
    public void IapRestore(Action<List<string>, List<string>> onResult)
    {
        Debug.Log("[IAP] restore " + owned.Count);
        onResult?.Invoke(new List<string>(owned), owned.Select(p => "").ToList());
    }

    public bool CanRateInGame() => true;
    public void RateInGame() => Debug.Log("[SDK] RateInGame");
}
