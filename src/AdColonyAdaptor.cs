using System;
using UnityEngine;


public class AdColonyAdaptor : IAdInterface, IV4VCInterface
{
    #region Private Variables
    private InterstitialCallback callback;
    private V4VCCallback v4vcCallback;
    private string[] zoneIds = new string[]{ 
        "YOUR_ADCOLONY_ZONE_ID_1",
        "YOUR_ADCOLONY_ZONE_ID_2",
        "YOUR_ADCOLONY_ZONE_ID_3",
        "YOUR_ADCOLONY_ZONE_ID_4",
        "YOUR_ADCOLONY_ZONE_ID_5",
        "YOUR_ADCOLONY_ZONE_ID_6"
    }; 
    #endregion

    public bool IsAvailable {
        get{
			return AdColony.IsVideoAvailable(Configuration.AdColonyZoneId);
        }
    }

    public bool IsV4VCAvailable{
        get{
            return AdColony.IsV4VCAvailable(Configuration.AdColonyZoneId);
        }
    }

    public void PrepareInterstitial()
    {
    }

    public void BeginCheckAvailability()
    {
    }

    public void Initialize()
    {
		AdColony.OnV4VCResult += this.OnVideoResult;

        AdColony.OnVideoFinished += OnVideoFinished;
        
        //init all zones here
        string[] zonesToInit = new string[zoneIds.Length+1];
        Array.Copy(zoneIds, zonesToInit, zoneIds.Length);
        zonesToInit[zoneIds.Length] = Configuration.AdColonyZoneId;
        AdColony.Configure( 
            Configuration.AppVersion, 
            Configuration.AdColonyAppId, 
            zonesToInit);
    }

    public void PlayVideoForCurrency(V4VCCallback v)
    {
        v4vcCallback = v;
        if(IsV4VCAvailable){
#if !ADCOLONY_FORCED_OFF
            Debug.Log("[ADCOLONY] Offering v4vc "+ Configuration.AdColonyZoneId);
            AdColony.OfferV4VC(true, Configuration.AdColonyZoneId);
#endif
        }else{
            OnVideoResult(false, "nop", 0);
            Debug.Log("[ADCOLONY] NOT AVAILABLE");
        }
    }

    public bool PlayInterstitial(VideoType type, InterstitialCallback callback)
    {
        this.callback = callback;
        Debug.Log("<color=yellow>Interstitial: " + type.ToString().ToUpper() + "</color>");
        
        string zone = zoneIds[(int)type];

        return AdColony.ShowVideoAd(zone);
    }

    private void OnVideoFinished(bool ad_was_shown)
    {
        if(callback != null){
            callback(ad_was_shown);
        }
    }

    private void OnVideoResult(bool success, string name, int amount)
    {
        if(v4vcCallback != null){
            v4vcCallback(success, name, amount);
        }
    }
}
