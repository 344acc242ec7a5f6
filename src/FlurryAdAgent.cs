using UnityEngine;

/*!
@class FlurryAdAgent
@abstract A MonoBehavior script to use Flurry Ad Service on Unity 3D Game. Can be attached on a game object.
@discussion To use this script, attach script to a game object. Go to "Inspector" menu, and fill in API Key, Ad Space names for 
	Android and iOS. Then toggle "Test Mode" checkbox as needed. Ad space name for different platforms can be 
	checked on Flurry Dashboard website.
	
Banner ads and interstitial ads are loaded automatically according to the auto load settings and the scene lists.
Subscribe to the static events (OnReceiveAd, OnReceiveAdInterstitial, ...) to get notified about ad callbacks.
@version v1.0.0
*/
public class FlurryAdAgent:MonoBehaviour{
   //banner ad type
   public enum BannerAdType{
   	//universal banner type
   	Universal_Banner = 1
    }
	
    /// <summary>
    /// Both values are cast to int and passed to the native load call, so the numbers (0 and 3)
    /// must stay as they are.
    /// </summary>
    public enum AdLayout{
    //Banner ad is displayed on top of the viewport
    Top_Centered = 0,
    //Banner ad is displayed on bottom of the viewport
    Bottom_Centered = 3
    }

    //wrapper between callback and its prototype
    private static FlurryAdAgent.OnReceiveAd_Delegate OnReceiveAd_Handler;
    private static FlurryAdAgent.OnFailedToReceiveAd_Delegate OnFailedToReceiveAd_Handler;
    private static FlurryAdAgent.OnPresentScreen_Delegate OnPresentScreen_Handler;
    private static FlurryAdAgent.OnDismissScreen_Delegate OnDismissScreen_Handler;
    private static FlurryAdAgent.OnLeaveApplication_Delegate OnLeaveApplication_Handler;
    
    /*Interstitial Callbacks*/
    private static FlurryAdAgent.OnReceiveAdInterstitial_Delegate OnReceiveAdInterstitial_Handler;
    private static FlurryAdAgent.OnFailedToReceiveAdInterstitial_Delegate OnFailedToReceiveAdInterstitial_Handler;
    private static FlurryAdAgent.OnPresentScreenInterstitial_Delegate OnPresentScreenInterstitial_Handler;
    private static FlurryAdAgent.OnDismissScreenInterstitial_Delegate OnDismissScreenInterstitial_Handler;
    private static FlurryAdAgent.OnLeaveApplicationInterstitial_Delegate OnLeaveApplicationInterstitial_Handler;
    
    /*rewarded video callbacks*/
    private static FlurryAdAgent.OnAdShown_Delegate OnAdShown_Handler;
    private static FlurryAdAgent.OnAdHidden_Delegate OnAdHidden_Handler;
    private static FlurryAdAgent.OnVideoAdFinished_Delegate OnVideoAdFinished_Handler;
    
    //callback delegates
    /*Banner callbacks*/
    public delegate void OnReceiveAd_Delegate();
    /// <summary>
    /// These events are static, so subscriptions outlive any one agent and survive scene loads.
    /// Subscribers must remove their own handlers. Each backing field stays null while nobody
    /// subscribes, and every callback checks for that.
    /// </summary>
    public static event FlurryAdAgent.OnReceiveAd_Delegate OnReceiveAd{
    add{FlurryAdAgent.OnReceiveAd_Handler += value;}
    remove{FlurryAdAgent.OnReceiveAd_Handler -= value;}
    }
    
    public delegate void OnFailedToReceiveAd_Delegate(string err);
    public static event FlurryAdAgent.OnFailedToReceiveAd_Delegate OnFailedToReceiveAd{
    add{FlurryAdAgent.OnFailedToReceiveAd_Handler += value;}
    remove{FlurryAdAgent.OnFailedToReceiveAd_Handler -= value;}
    }
    
    public delegate void OnPresentScreen_Delegate();
    public static event FlurryAdAgent.OnPresentScreen_Delegate OnPresentScreen{
    add{FlurryAdAgent.OnPresentScreen_Handler += value;}
    remove{FlurryAdAgent.OnPresentScreen_Handler -= value;}
    }
    
    public delegate void OnDismissScreen_Delegate();
    public static event FlurryAdAgent.OnDismissScreen_Delegate OnDismissScreen{
    add{FlurryAdAgent.OnDismissScreen_Handler += value;}
    remove{FlurryAdAgent.OnDismissScreen_Handler -= value;}
    }
    
    public delegate void OnLeaveApplication_Delegate();
    public static event FlurryAdAgent.OnLeaveApplication_Delegate OnLeaveApplication{
    add{FlurryAdAgent.OnLeaveApplication_Handler += value;}
    remove{FlurryAdAgent.OnLeaveApplication_Handler -= value;}
    }
    
    /*Interstitial Callbacks*/
    public delegate void OnReceiveAdInterstitial_Delegate();
    public static event FlurryAdAgent.OnReceiveAdInterstitial_Delegate OnReceiveAdInterstitial{
    add{FlurryAdAgent.OnReceiveAdInterstitial_Handler += value;}
    remove{FlurryAdAgent.OnReceiveAdInterstitial_Handler -= value;}
    }
    
    public delegate void OnFailedToReceiveAdInterstitial_Delegate(string err);
    public static event FlurryAdAgent.OnFailedToReceiveAdInterstitial_Delegate OnFailedToReceiveAdInterstitial{
    add{FlurryAdAgent.OnFailedToReceiveAdInterstitial_Handler += value;}
    remove{FlurryAdAgent.OnFailedToReceiveAdInterstitial_Handler -= value;}
    }
    
    public delegate void OnPresentScreenInterstitial_Delegate();
    public static event FlurryAdAgent.OnPresentScreenInterstitial_Delegate OnPresentScreenInterstitial{
    add{FlurryAdAgent.OnPresentScreenInterstitial_Handler += value;}
    remove{FlurryAdAgent.OnPresentScreenInterstitial_Handler -= value;}
    }
    
    public delegate void OnDismissScreenInterstitial_Delegate();
    public static event FlurryAdAgent.OnDismissScreenInterstitial_Delegate OnDismissScreenInterstitial{
    add{FlurryAdAgent.OnDismissScreenInterstitial_Handler += value;}
    remove{FlurryAdAgent.OnDismissScreenInterstitial_Handler -= value;}
    }
    
    public delegate void OnLeaveApplicationInterstitial_Delegate();
    public static event FlurryAdAgent.OnLeaveApplicationInterstitial_Delegate OnLeaveApplicationInterstitial{
    add{FlurryAdAgent.OnLeaveApplicationInterstitial_Handler += value;}
    remove{FlurryAdAgent.OnLeaveApplicationInterstitial_Handler -= value;}
    }
    
    /*rewarded video callbacks*/
    public delegate void OnAdShown_Delegate();
    public static event FlurryAdAgent.OnAdShown_Delegate OnAdShown{
    add{FlurryAdAgent.OnAdShown_Handler += value;}
    remove{FlurryAdAgent.OnAdShown_Handler -= value;}
    }
    
    public delegate void OnAdHidden_Delegate();
    public static event FlurryAdAgent.OnAdHidden_Delegate OnAdHidden{
    add{FlurryAdAgent.OnAdHidden_Handler += value;}
    remove{FlurryAdAgent.OnAdHidden_Handler -= value;}
    }
    
    public delegate void OnVideoAdFinished_Delegate();
	public static event FlurryAdAgent.OnVideoAdFinished_Delegate OnVideoAdFinished{
		add{FlurryAdAgent.OnVideoAdFinished_Handler += value;}
		remove{FlurryAdAgent.OnVideoAdFinished_Handler -= value;}
	}
	
    /*
    @var string
    @discussion Your API key for Android device.
    */
    public string apiKeyAndroid = string.Empty;
    /*
    @var string
    @discussion Your API key for iOS device.
    */
    public string apiKeyIOS = string.Empty;
    /*
    @var string
    @discussion Your Ad Space Name for banner top ad.
    */
    public string adSpaceTopBannerAndroid = string.Empty;
    /*
    @var string
    @discussion Your Ad Space Name for banner bottom ad.
    */
    public string adSpaceBottomBannerAndroid = string.Empty;
    /*
    @var string
    @discussion Your Ad Space Name for full screen ad.
    */
    public string adSpaceFullScreenAndroid = string.Empty;
    
    /// <summary>
    /// These are the iOS counterparts of the Android ad space names. FlurryAdIOS reads them when
    /// its singleton is first created.
    /// </summary>
    public string adSpaceTopBannerIOS = string.Empty;
    public string adSpaceBottomBannerIOS = string.Empty;
    public string adSpaceFullScreenIOS = string.Empty;
    
    /*
    @var bool
    @discussion If enable test mode for your games.
    */
    public bool testMode = false;
    /*!
    @var bool
    @abstract Flag to tell FlurryAdAgent to load banner ad automatically when game ready. The banner ad will shown when game starts.
    */
    public bool autoLoadBannerAd = false;
    /*!
    @var int[]
    @abstract Scene ids to tell FlurryAdAgent to automatically load banner ad in these scenes when level loaded.
    */
    public int[] autoLoadBannerAdInScenes = new int[]{};
    /*!
    @var BannerAdType
    @abstract Banner ad type to be load automatically if autoLoadBannerAd is true.
    */
    public BannerAdType autoLoadBannerAdType = BannerAdType.Universal_Banner;
    /*!
    @var AdLayout
    @abstract Banner ad layout to be load automatically if autoLoadBannerAd is true.
    */
    public AdLayout autoLoadBannerAdLayout = AdLayout.Top_Centered;
    /*!
    @var bool
    @abstract Tell FlurryAdAgent if the banner ad will be hid during loading time between scenes.
    */
    public bool dontHideBannerAdWhenLoadingLevel = false;
    /*!
    @var bool
    @abstract Flag to tell FlurryAdAgent to load interstitial ad automatically when game ready.
    */
    public bool autoLoadInterstitialAdOnLevelLoaded = false;
    /*!
    @var int[]
    @abstract Scene ids to tell FlurryAdAgent to automatically load interstitial ad in these scenes when level loaded.
    */
    public int[] showInterstitialAdInScenes = new int[]{};
    
	// this flag means the cross app object has been created once
    private static bool _instanceFound = false;
    
    /// <summary>
    /// Found once in Awake. If no "SmartAdAgent" object exists then, it stays null and callbacks
    /// only raise the static events.
    /// </summary>
    private GameObject _smartAdAgentObj = null;
    /// <summary>
    /// Only consulted when dontHideBannerAdWhenLoadingLevel is set; it means a banner was requested
    /// since the last destroy.
    /// </summary>
    private bool _isBannerAdAlreadyLoaded = false;
    
    /// <summary>
    /// Lets the native layer release its ads on quit. On other platforms, such as the editor,
    /// nothing happens.
    /// </summary>
    void OnApplicationQuit(){
        if(Application.platform == RuntimePlatform.Android){
            FlurryAdAndroid.Instance().onDestroy();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            FlurryAdIOS.Instance().onDestroy();
        }
    }
    
    /// <summary>
    /// Forwards focus changes to the native layer of the current platform; other platforms ignore
    /// them.
    /// </summary>
    void OnApplicationFocus(bool isFocused){
        if(Application.platform == RuntimePlatform.Android){
        	if(isFocused){//Focus got!
    		 FlurryAdAndroid.Instance().onFocusGot();
        	}else{//Focus lost!
    		FlurryAdAndroid.Instance().onFocusLost();
            }
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
		if(isFocused){//Focus got!
    		 FlurryAdIOS.Instance().onFocusGot();
        	}else{//Focus lost!
    		FlurryAdIOS.Instance().onFocusLost();
            }
        }
    }
    
    void Awake(){
        // Keeps the first agent alive across scene loads and destroys later copies. It also
        // renames the object to "FlurryAdAgent", the name FlurryAdAndroid and FlurryAdIOS use to
        // find it.
        bool isKept = !_instanceFound;
        FlurryAdAgent.RetainGameObject(ref _instanceFound, this.gameObject, this.GetType().ToString());
        // The kept agent hands FlurryAdAndroid its native helper once, after the rename.
        if(isKept)
            FlurryAdAndroid.Instance().SetNativeHelper(new FlurryAdNativeHelper());
        _smartAdAgentObj = GameObject.Find("SmartAdAgent");
    }
    
    void Start(){
        bool willLoadBanner = false;
        if(autoLoadBannerAd){
            // An empty scene list means every scene, including the first one.
            if(autoLoadBannerAdInScenes.Length == 0){//load banner ad on level is not set
                willLoadBanner = true;
            }else if(autoLoadBannerAdInScenes.Length > 0){
                for(int i=0; i<autoLoadBannerAdInScenes.Length; i++){
                    // Start only runs in the opening scene, which is taken to be index 0.
                    // OnLevelWasLoaded covers later scenes.
                    if(autoLoadBannerAdInScenes[i] == 0){//0 is entry level
                        willLoadBanner = true;
                        break;
                    }
                }
            }
               
            if(willLoadBanner){
                int type = (int)autoLoadBannerAdType;
                int layout = (int)autoLoadBannerAdLayout;
                // Example: Universal_Banner at Bottom_Centered gives {"1", "3", "False"}, and the
                // banner is shown once it has loaded.
                LoadBannerAd(new string[]{type.ToString(), layout.ToString(), false.ToString()});
                _isBannerAdAlreadyLoaded = true;
            }
        }
        
        if(autoLoadInterstitialAdOnLevelLoaded){
            // Preloads the interstitial hidden; OnLevelWasLoaded shows it later.
            LoadInterstitialAd(new string[]{true.ToString()});
        }
    }
    
    /// <summary>
    /// Checks both scene lists on every level load. As in Start, an empty list matches every level.
    /// </summary>
    void OnLevelWasLoaded(int level){
    	//if current level needs a banner ad
    	bool willLoadBanner = false;
    	bool willShowInterstitialAd = false;
    	if(autoLoadBannerAdInScenes.Length == 0){
    		willLoadBanner = true;
    	}else{
    		for(int i=0; i<autoLoadBannerAdInScenes.Length; i++){
    			if(level == autoLoadBannerAdInScenes[i]){
    				willLoadBanner = true;
    				break;
    			}//end inner if
    		}//end inner for loop
    	}//end else
    	
    	//if current level needs an Interstitial ad
    	if(showInterstitialAdInScenes.Length == 0){
    		willShowInterstitialAd = true;
    	}else{
    		for(int i=0; i<showInterstitialAdInScenes.Length; i++){
    			if(level == showInterstitialAdInScenes[i]){
    				willShowInterstitialAd = true;
    				break;
    			}
    		}
    	}
    	
    	if(willLoadBanner){
	    	// If a level matches but autoLoadBannerAd is off, the banner is left untouched.
	    	if(autoLoadBannerAd){
	    		int type = (int)autoLoadBannerAdType;
	    		int layout = (int)autoLoadBannerAdLayout;
	    		if(dontHideBannerAdWhenLoadingLevel){
			        // Keeps the current banner through scene loads and only requests a new one
			        // when none was loaded since the last destroy.
			        if(!_isBannerAdAlreadyLoaded){
			            LoadBannerAd(new string[]{type.ToString(), layout.ToString(), false.ToString()});
			            _isBannerAdAlreadyLoaded = true;
			        }
			    }else{
			        // Without the flag, every matching level requests a fresh banner.
			        LoadBannerAd(new string[]{type.ToString(), layout.ToString(), false.ToString()});
			        _isBannerAdAlreadyLoaded = true;
			    }
	    	}//end first inner if: autoLoadBannerAd
    	}else{
    		// A level that does not match drops the banner and clears the flag, so the next
    		// matching level loads a new one.
    		DestroyBannerAd();
    		_isBannerAdAlreadyLoaded = false;
    	}//end else: !willLoadBanner
    	
    	if(willShowInterstitialAd){
    		if(autoLoadInterstitialAdOnLevelLoaded){
            	// The banner is hidden and marked first, so dismissing the interstitial brings it
            	// back.
            	HideBannerAdForShowBack();
            	ShowInterstitialAd();
        	}
    	}
    }
    
    /*Banner callbacks, invoked by name from native code*/
    //banner ad received
    void a(){
        // The static event is raised first, then the companion object is told. Both happen on
        // every callback.
        if(OnReceiveAd_Handler != null){
        	OnReceiveAd_Handler();
        }
        
        if(_smartAdAgentObj != null){
            // The first element names the sending agent type, so the receiver can tell which agent
            // sent it.
            _smartAdAgentObj.SendMessage("OnSAReceiveAd", new string[]{this.GetType().ToString()});
        }
    }
    
    //banner ad failed
    void b(string err){
        if(OnFailedToReceiveAd_Handler != null){
        	OnFailedToReceiveAd_Handler(err);
        }
        
        if(_smartAdAgentObj != null){
            // The error text follows the type name as the second element.
            _smartAdAgentObj.SendMessage("OnSAFailedToReceiveAd", new string[]{this.GetType().ToString(), err});
        }
    }
    
    //banner ad presented screen
    void c(){
        if(OnPresentScreen_Handler != null){
        	OnPresentScreen_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAPresentScreen", new string[]{this.GetType().ToString()});
        }
    }
    
    //banner ad dismissed screen
    void d(){
        if(OnDismissScreen_Handler != null){
        	OnDismissScreen_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSADismissScreen", new string[]{this.GetType().ToString()});
        }
    }
    
    //banner ad left application
    void e(){
        if(OnLeaveApplication_Handler != null){
        	OnLeaveApplication_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSALeaveApplication", new string[]{this.GetType().ToString()});
        }
    }
    
    /*Interstitial Callbacks*/
    //interstitial ad received
    void f(){
        if(OnReceiveAdInterstitial_Handler != null){
        	OnReceiveAdInterstitial_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAReceiveAdInterstitial", new string[]{this.GetType().ToString()});
        }
    }
    
    //interstitial ad failed
    void g(string err){
        if(OnFailedToReceiveAdInterstitial_Handler != null){
        	OnFailedToReceiveAdInterstitial_Handler(err);
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAFailedToReceiveAdInterstitial", new string[]{this.GetType().ToString(), err});
        }
    }
    
    //interstitial ad presented screen
    void h(){
        if(OnPresentScreenInterstitial_Handler != null){
        	OnPresentScreenInterstitial_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAPresentScreenInterstitial", new string[]{this.GetType().ToString()});
        }
    }
    
    //interstitial ad dismissed screen
    void i(){
        if(OnDismissScreenInterstitial_Handler != null){
        	OnDismissScreenInterstitial_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSADismissScreenInterstitial", new string[]{this.GetType().ToString()});
        }
        
        // Only shows the banner if it was hidden for this interstitial.
        ShowBannerAdBack();
        
        // Preloads the next interstitial hidden, so the next matching level has one ready to show.
        if(autoLoadInterstitialAdOnLevelLoaded)
            LoadInterstitialAd(new string[]{true.ToString()});
    }
    
    //interstitial ad left application
    void j(){
        if(OnLeaveApplicationInterstitial_Handler != null){
        	OnLeaveApplicationInterstitial_Handler();
        }
        
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSALeaveApplicationInterstitial", new string[]{this.GetType().ToString()});
        }
    }
    
    /*rewarded video callbacks*/
    //ad shown
    void k(){
      if(OnAdShown_Handler != null){
      	OnAdShown_Handler();
      }
      
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAAdShown", new string[]{this.GetType().ToString()});
        }
    }
    
    //ad hidden
    void l(){
      if(OnAdHidden_Handler != null){
      	OnAdHidden_Handler();
      }
      
        if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAAdHidden", new string[]{this.GetType().ToString()});
        }
    }
    
    //video ad finished
    void m(string adSpace){
      // Subscribers get no arguments; adSpace is not passed on.
      if(OnVideoAdFinished_Handler != null){
      	OnVideoAdFinished_Handler();
      }
    }
    
    /// <summary>
    /// Expects type, layout and hide as text. Fewer than three elements does nothing; text that
    /// does not parse makes int.Parse or bool.Parse throw FormatException.
    /// </summary>
    private void LoadBannerAd(string[] parms){
	    if(parms != null && parms.Length > 2){
			int type = int.Parse(parms[0]);
			int layout = int.Parse(parms[1]);
			bool hide = bool.Parse(parms[2]);
			if(Application.platform == RuntimePlatform.Android){
				 FlurryAdAndroid.Instance().LoadBannerAd(type, layout, hide);
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
				FlurryAdIOS.Instance().LoadBannerAd(type, layout, hide);
			}
		}
    }
    
    private void HideBannerAd(){
        if(Application.platform == RuntimePlatform.Android){
            FlurryAdAndroid.Instance().HideBannerAd();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            FlurryAdIOS.Instance().HideBannerAd();
        }
    }
    
    private void ShowBannerAd(){
        if(Application.platform == RuntimePlatform.Android){
            FlurryAdAndroid.Instance().ShowBannerAd();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            FlurryAdIOS.Instance().ShowBannerAd();
        }
    }
    
    private void DestroyBannerAd(){
        if(Application.platform == RuntimePlatform.Android){
            FlurryAdAndroid.Instance().DestroyBannerAd();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            FlurryAdIOS.Instance().DestroyBannerAd();
        }
    }
    
    /// <summary>
    /// Expects one element, the hide flag as text. bool.Parse accepts the "True"/"False" that
    /// bool.ToString produces.
    /// </summary>
    private void LoadInterstitialAd(string[] parms){
	    if(parms != null && parms.Length > 0){
			bool hide = bool.Parse(parms[0]);
			if(Application.platform == RuntimePlatform.Android){
				FlurryAdAndroid.Instance().LoadInterstitialAd(hide);
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
				FlurryAdIOS.Instance().LoadInterstitialAd(hide);
			}
		}
    }
    
    private void ShowInterstitialAd(){
        if(Application.platform == RuntimePlatform.Android){
            FlurryAdAndroid.Instance().ShowInterstitialAd();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            FlurryAdIOS.Instance().ShowInterstitialAd();
        }
    }
    
    /// <summary>
    /// Set only when this class hid the banner for an interstitial, so a banner hidden for any
    /// other reason is not brought back on dismissal.
    /// </summary>
    private bool _needToShowBack = false;
    private void HideBannerAdForShowBack(){
        _needToShowBack = true;
        HideBannerAd();
    }
    
    private void ShowBannerAdBack(){
        if(_needToShowBack){
            ShowBannerAd();
            // Cleared so a later dismissal does not show the banner again.
            _needToShowBack = false;
        }
    }
    
    /// <summary>
    /// Only the first call for a given flag keeps its object; every later call destroys its own.
    /// The flag is static in the caller, so it survives scene loads.
    /// </summary>
    public static void RetainGameObject(ref bool instanceFound, GameObject go, string goName){
            if(go == null)
                return;
            
            if(instanceFound) {
                // Object.Destroy takes effect at the end of the frame, so the caller's Awake still
                // runs to the end.
                Object.Destroy(go);
                return;
            }
            
            instanceFound = true;
            
            if(goName != null){
                go.name = goName;
            }
            
            // DontDestroyOnLoad acts on root objects, so every ancestor is marked too and the
            // whole parent chain stays alive with the agent.
            for(Transform goParent = go.transform.parent; goParent != null; goParent = goParent.parent) {
                GameObject objParent = goParent.gameObject;
                if(objParent != null) {
                    Object.DontDestroyOnLoad(objParent);
                }
            }
            Object.DontDestroyOnLoad(go);
        }
}
