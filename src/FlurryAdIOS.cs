using UnityEngine;
using System.Runtime.InteropServices;

/*iOS Flurry Ad
*/
public class FlurryAdIOS{
    
    /// <summary>
    /// "__Internal" binds to functions linked into the app itself on iOS. Calling them elsewhere
    /// fails at runtime, which is why every call below checks the platform first.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_Init(string apiKey, string adSpaceTopBanner, string adSpaceBottomBanner, string adSpaceFullScreen);
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_SetTestMode(bool testMode);
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_LoadBannerAd(int adType, int layout, bool hide);
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_ShowBannerAd();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_HideBannerAd();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_DestroyBannerAd();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_LoadInterstitialAd(bool hide);
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_ShowInterstitialAd();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_onFocusGot();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_onFocusLost();
    
    [DllImport("__Internal")]
    private static extern void _em_FlurryAd_onDestroy();

    

    
    
    private FlurryAdIOS(){
    
    }
    
    private static FlurryAdIOS _instance = null;
    
    /// <summary>
    /// Unlike the Android version, this runs from Instance when the singleton is first created. The
    /// agent named "FlurryAdAgent" must exist before the first Instance call, or Init is skipped
    /// for the life of the singleton.
    /// </summary>
    private void GrabConfigFromAgent(){
        GameObject agent = GameObject.Find("FlurryAdAgent");
        if(agent != null){
            FlurryAdAgent fAgent = agent.GetComponent<FlurryAdAgent>();
            if(fAgent != null){
                // The trimmed key is written back to the agent.
                if(fAgent.apiKeyIOS != string.Empty)
                    fAgent.apiKeyIOS = fAgent.apiKeyIOS.Trim();
                
                if(fAgent.apiKeyIOS != string.Empty){
                    this.Init(fAgent.apiKeyIOS,
                              fAgent.adSpaceTopBannerIOS,
                              fAgent.adSpaceBottomBannerIOS,
                              fAgent.adSpaceFullScreenIOS
                              );
                }
                
                // Test mode is set after Init and is only ever turned on here.
                if(fAgent.testMode)
                    this.SetTestMode(true);
            }
        }
    }
		
    /*!
    @method
    @abstract Get the FlurryAdIOS singlton object.
    @result FlurryAdIOS The singlton object.
    */
    public static FlurryAdIOS Instance(){
        // Config is read once. Later changes to the agent's fields do not reach this singleton.
        if(_instance == null){
            _instance = new FlurryAdIOS();
            _instance.GrabConfigFromAgent();
        }
        
        return _instance;
    }
    
    /*!
    @method
    @abstract Init Flurry ad environment.
    @param apiKey Flurry Ad API key for iOS.
    @param adSpaceTopBanner Ad Space Name for Banner(Top).
    @param adSpaceBottomBanner Ad Space Name for Banner(Bottom)
    @param adSpaceFullScreen Ad Space Name for Full Screen
    */
    public void Init(string apiKey, string adSpaceTopBanner, string adSpaceBottomBanner, string adSpaceFullScreen){
        // A null key skips the call. Null ad space names become empty strings before they are
        // passed to native code.
        if(Application.platform == RuntimePlatform.IPhonePlayer && apiKey != null){
            if(adSpaceTopBanner == null)
                adSpaceTopBanner = "";
            if(adSpaceBottomBanner == null)
                adSpaceBottomBanner = "";
            if(adSpaceFullScreen == null)
                adSpaceFullScreen = "";
            _em_FlurryAd_Init(apiKey, adSpaceTopBanner, adSpaceBottomBanner, adSpaceFullScreen);
        }
    }
    
    /*!
    @method
    @abstract Set ad test mode.
    @param testMode ture if run in test mode; otherwise false.
    */
    public void SetTestMode(bool testMode){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_SetTestMode(testMode);
        }
    }
    
    /*!
    @method
    @abstract This method asks for an ad for banner. 
    @param adType Ad type for banner
    @param layout Layout for ads(top center, bottom center)
    @param hide If it is necessary to hide banner ad after loaded.
    */
    public void LoadBannerAd(int adType, int layout, bool hide = false){
        // On other platforms this does nothing.
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_LoadBannerAd(adType, layout, hide);
        }
    }
    
    /*!
    @method
    @abstract Display an received banner ad.
    */
    public void ShowBannerAd(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_ShowBannerAd();
        }
    }
    
    /*!
    @method
    @abstract Hide a banner ad if it is currently shown.
    */
    public void HideBannerAd(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_HideBannerAd();
        }
    }
    
    /*!
    @method
    @abstract Destroy banner ad instance.
    */
    public void DestroyBannerAd(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_DestroyBannerAd();
        }
    }
    
    /*!
    @method
    @abstract This method asks for a full screen ad.
    @param hide If it is necessary to hide after loaded.
    */
    public void LoadInterstitialAd(bool hide = false){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_LoadInterstitialAd(hide);
        }
    }
    
    /*!
    @method
    @abstract Display a full screen ad if received, cancel otherwise.
    */
    public void ShowInterstitialAd(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_ShowInterstitialAd();
        }
    }
    
    public void onFocusGot(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_onFocusGot();
        }
    }
    
    public void onFocusLost(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_onFocusLost();
        }
    }    
    
    public void onDestroy(){
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            _em_FlurryAd_onDestroy();
        }
    }

    
}
