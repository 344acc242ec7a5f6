using UnityEngine;

/*Android Flurry Ad
*/
public class FlurryAdAndroid{
    
    //Android specified equivalant
    private const string RM_CLASS = "m";
    /// <summary>
    /// These method names are passed to the native helper and must match the native side exactly.
    /// </summary>
    private const string RM_INSTANCE = "i";
    private const string RM_INIT = "a";
    private const string RM_SET_TEST_MODE = "b";
    private const string RM_ON_FOCUS_GOT = "c";
    private const string RM_ON_FOCUS_LOST = "d";
    
    //Flurry ad
    private const string RM_LOAD_BANNER_AD = "j";
    private const string RM_SHOW_BANNER_AD = "k";
    private const string RM_HIDE_BANNER_AD = "l";
    private const string RM_DESTROY_BANNER_AD = "n";
    
    private const string RM_LOAD_INTERSTITIAL_AD = "o";
    private const string RM_SHOW_INTERSTITIAL_AD = "p";
    
    private const string RM_ON_DESTROY = "q";
    
    private const string RM_REPOSITION_BANNER_AD = "r";
    private const string RM_DISABLE_AD = "s";
    private const string RM_ENABLE_AD = "t";
    private const string RM_IS_AD_ENABLED = "u";
    
    private const string RM_GET_ITEM_DELIMITER = "z";
    
    //interface to call native method
    private IFlurryAdNativeHelper _nativeHelper = null;
    

    /// <summary>
    /// The constructor is private, so Instance is the only way to get an object.
    /// </summary>
    private FlurryAdAndroid(){
    
    }
    
    private static FlurryAdAndroid _instance = null;
    
    /// <summary>
    /// Reads settings from the agent found by name. This runs from SetNativeHelper, not from
    /// Instance.
    /// </summary>
    private void GrabConfigFromAgent(){
        // Returns if no singleton was created through Instance.
        if(_instance == null)
            return;
        
        GameObject agent = GameObject.Find("FlurryAdAgent");
        if(agent != null){
            FlurryAdAgent fAgent = agent.GetComponent<FlurryAdAgent>();
            if(fAgent != null){
                // The trimmed key is written back to the agent, so later reads see it trimmed.
                if(fAgent.apiKeyAndroid != string.Empty)
                    fAgent.apiKeyAndroid = fAgent.apiKeyAndroid.Trim();
                
                // A blank key skips Init, but test mode below is still applied.
                if(fAgent.apiKeyAndroid != string.Empty){
                    this.Init(fAgent.apiKeyAndroid, 
                              fAgent.adSpaceTopBannerAndroid, 
                              fAgent.adSpaceBottomBannerAndroid,
                              fAgent.adSpaceFullScreenAndroid
                              );
                }
                
                // Test mode is set after Init, and this code only ever turns it on.
                if(fAgent.testMode)
                    this.SetTestMode(true);
            }
        }
    }
		
    /*!
    @method
    @abstract Get the FlurryAdAndroid singlton object.
    @result FlurryAdAndroid The singlton object.
    */
    public static FlurryAdAndroid Instance(){
        // Lazy and unlocked, so it is meant for the main thread. Unlike the iOS version, creating
        // it does not read the agent's config.
        if(_instance == null)
            _instance = new FlurryAdAndroid();
        
        return _instance;
    }
    
    /*!
    @method
    @abstract Set native helper for communicating with native code.
    @param helper something that implement IFlurryAdNativeHelper
    */
    public void SetNativeHelper(IFlurryAdNativeHelper helper){
        // Until a non-null helper is set, every method here does nothing and IsAdEnabled returns
        // true.
        _nativeHelper = helper;
        
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            // The native instance must exist before GrabConfigFromAgent sends Init.
            _nativeHelper.CreateInstance("com.welsavo.u3d.plugins.flurry.ad." + RM_CLASS, RM_INSTANCE);
            
            this.GrabConfigFromAgent();
        }
    }
    
    /*!
    @method
    @abstract Init Flurry ad environment. need api key
    @param apiKey Flurry Ad API key for Android.
    @param adSpaceTopBanner Ad Space Name for Banner(Top).
    @param adSpaceBottomBanner Ad Space Name for Banner(Bottom)
    @param adSpaceFullScreen Ad Space Name for Full Screen
    */
    public void Init(string apiKey, string adSpaceTopBanner, string adSpaceBottomBanner, string adSpaceFullScreen){
        // A null key skips the call. Null ad space names are sent as empty strings.
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null && apiKey != null){
            if(adSpaceTopBanner == null)
                adSpaceTopBanner = "";
            if(adSpaceBottomBanner == null)
                adSpaceBottomBanner = "";
            if(adSpaceFullScreen == null)
                adSpaceFullScreen = "";
            _nativeHelper.Call(RM_INIT, new object[]{apiKey, adSpaceTopBanner, adSpaceBottomBanner, adSpaceFullScreen});
        }
    }
    
    /*!
    @method
    @abstract Set ad test mode.
    @param testMode ture if run in test mode; otherwise false.
    */
    public void SetTestMode(bool testMode){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_SET_TEST_MODE, new object[]{testMode});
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
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_LOAD_BANNER_AD, new object[]{adType, layout, hide});
        }
    }
    
    /*!
    @method
    @abstract Display an received banner ad.
    */
    public void ShowBannerAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_SHOW_BANNER_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract Hide a banner ad if currently shown.
    */
    public void HideBannerAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_HIDE_BANNER_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract Destroy banner ad instance.
    */
    public void DestroyBannerAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_DESTROY_BANNER_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract This method asks for a full screen ad.
    @param hide If it is necessary to hide after loaded.
    */
    public void LoadInterstitialAd(bool hide = false){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_LOAD_INTERSTITIAL_AD, new object[]{hide});
        }
    }
    
    /*!
    @method
    @abstract Display a full screen ad if received, canceled otherwise.
    */
    public void ShowInterstitialAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_SHOW_INTERSTITIAL_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract Disable ad.
    */
    public void DisableAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            // The banner is destroyed before ads are disabled.
            _nativeHelper.Call(RM_DESTROY_BANNER_AD, new object[0]);
            _nativeHelper.Call(RM_DISABLE_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract Enable ad.
    */
    public void EnableAd(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
             _nativeHelper.Call(RM_ENABLE_AD, new object[0]);
        }
    }
    
    /*!
    @method
    @abstract If the ad is enabled.
    @result bool true if Ad is enabled.
    */
    public bool IsAdEnabled(){
        // Returns true when not on Android or when no helper is set.
        bool rnt = true;
        
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
             rnt = _nativeHelper.Call<bool>(RM_IS_AD_ENABLED, new object[0]);
        }
        
        return rnt;
    }
    
    public void onFocusGot(){
      if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
          _nativeHelper.Call(RM_ON_FOCUS_GOT, new object[0]);
      }
    }
    
    public void onFocusLost(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_ON_FOCUS_LOST, new object[0]);
        }
    }
    
    public void onDestroy(){
        if(Application.platform == RuntimePlatform.Android && _nativeHelper != null){
            _nativeHelper.Call(RM_ON_DESTROY, new object[0]);
        }
    }
    
}
