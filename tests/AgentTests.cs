using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Receives the agent's messages as the game's "SmartAdAgent" object would.
/// </summary>
public class SmartAdAgentRecorder:MonoBehaviour{
    /// <summary>
    /// Static and shared by all cases, so a case clears it before the step it checks.
    /// </summary>
    public static List<string> got = new List<string>();
    /// <summary>
    /// Each entry reads like "OnSAFailedToReceiveAd(FlurryAdAgent, oops)": the method name, then
    /// the received array joined with ", ".
    /// </summary>
    void Got(string method, string[] args){ got.Add(method + "(" + string.Join(", ", args) + ")"); }
    void OnSAReceiveAd(string[] args){ Got("OnSAReceiveAd", args); }
    void OnSAFailedToReceiveAd(string[] args){ Got("OnSAFailedToReceiveAd", args); }
    void OnSAPresentScreen(string[] args){ Got("OnSAPresentScreen", args); }
    void OnSADismissScreen(string[] args){ Got("OnSADismissScreen", args); }
    void OnSALeaveApplication(string[] args){ Got("OnSALeaveApplication", args); }
    void OnSAReceiveAdInterstitial(string[] args){ Got("OnSAReceiveAdInterstitial", args); }
    void OnSAFailedToReceiveAdInterstitial(string[] args){ Got("OnSAFailedToReceiveAdInterstitial", args); }
    void OnSAPresentScreenInterstitial(string[] args){ Got("OnSAPresentScreenInterstitial", args); }
    void OnSADismissScreenInterstitial(string[] args){ Got("OnSADismissScreenInterstitial", args); }
    void OnSALeaveApplicationInterstitial(string[] args){ Got("OnSALeaveApplicationInterstitial", args); }
    void OnSAAdShown(string[] args){ Got("OnSAAdShown", args); }
    void OnSAAdHidden(string[] args){ Got("OnSAAdHidden", args); }
}

/// <summary>
/// One agent on Android for the whole class, as in a game: set up once, then each case changes its
/// inspector values and delivers Unity's calls by name.
/// </summary>
public class AgentTests{
    /// <summary>
    /// Parent of the agent's object, so the Awake case can check that keeping the agent also keeps
    /// its parents.
    /// </summary>
    static GameObject root = new GameObject("Scene Root");
    static GameObject agentObject = new GameObject("Ads");
    static FlurryAdAgent agent = agentObject.AddComponent<FlurryAdAgent>();
    static string[] awakeCalls;
    
    /// <summary>
    /// Runs once for the class, so Awake is delivered only once and its native calls are stored in
    /// awakeCalls for the case that checks them.
    /// </summary>
    static AgentTests(){
        Application.platform = RuntimePlatform.Android;
        agentObject.transform.parent = root.transform;
        // Named SmartAdAgent so the agent finds it; the recorder is what receives the agent's
        // messages.
        new GameObject("SmartAdAgent").AddComponent<SmartAdAgentRecorder>();
        // The spaces let a case check that Awake trims the key before it reaches the native Init.
        agent.apiKeyAndroid = " KEY ";
        agent.adSpaceTopBannerAndroid = "Top";
        agent.adSpaceBottomBannerAndroid = "Bottom";
        agent.adSpaceFullScreenAndroid = "Full";
        agent.testMode = true;
        // Subscribed once here; a second subscription would print every event twice and double the
        // lines Run returns.
        Program.PrintEvents();
        awakeCalls = Run(() => agentObject.SendMessage("Awake"));
    }
    
    /// <summary>
    /// What the native plug-in got and the events raised, in order, while action ran.
    /// </summary>
    static string[] Run(Action action){
        // SetOut is global, and the finally puts the old writer back even when an assertion inside
        // action throws, so later output still reaches the real console.
        TextWriter stdout = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try{
            action();
        }finally{
            Console.SetOut(stdout);
        }
        // TrimEntries also removes a trailing "\r", so the lines compare the same whatever newline
        // the platform writes.
        return output.ToString().Replace("android native: ", "").Replace("event: ", "")
            .Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }
    
    /// <summary>
    /// dontHide defaults to false, so only cases that test keeping the banner across levels turn it
    /// on.
    /// </summary>
    static void Set(bool autoBanner, int[] bannerScenes, bool autoInterstitial, int[] interstitialScenes, bool dontHide = false){
        agent.autoLoadBannerAd = autoBanner;
        agent.autoLoadBannerAdInScenes = bannerScenes;
        agent.autoLoadInterstitialAdOnLevelLoaded = autoInterstitial;
        agent.showInterstitialAdInScenes = interstitialScenes;
        agent.dontHideBannerAdWhenLoadingLevel = dontHide;
    }
    
    [Fact]
    public void Awake_KeepsFirstAgentWithParentsAndDestroysLaterCopy(){
        Assert.Same(agentObject, GameObject.Find("FlurryAdAgent"));
        Assert.True(agentObject.kept && root.kept);
        
        GameObject copy = new GameObject("Copy");
        copy.AddComponent<FlurryAdAgent>();
        // A second agent's Awake reaches no native method and removes its own object from the live
        // list.
        Assert.Empty(Run(() => copy.SendMessage("Awake")));
        Assert.Null(GameObject.Find("Copy"));
        Assert.False(copy.kept);
        Assert.Same(agentObject, GameObject.Find("FlurryAdAgent"));
        
        SmartAdAgentRecorder.got.Clear();
        // After the copy is gone, a native callback still reaches the first agent and is passed on
        // to SmartAdAgent.
        agentObject.SendMessage("a");
        Assert.Equal(new[]{"OnSAReceiveAd(FlurryAdAgent)"}, SmartAdAgentRecorder.got);
    }
    
    [Fact]
    public void Awake_OnAndroidInitsNativePluginWithTrimmedKeyThenTestMode(){
        // Init gets the trimmed key and the three ad spaces, then test mode follows; the stored
        // key is trimmed as well.
        Assert.Equal(new[]{"a(KEY, Top, Bottom, Full)", "b(True)"}, awakeCalls);
        Assert.Equal("KEY", agent.apiKeyAndroid);
    }
    
    [Fact]
    public void Start_LoadsBannerByListAndPreloadsInterstitialHidden(){
        // Bottom_Centered arrives at the native load as layout 3 in the expected lines below.
        agent.autoLoadBannerAdLayout = FlurryAdAgent.AdLayout.Bottom_Centered;
        // Start counts as scene 0 here: an empty list loads, a list holding 0 loads, and {2} loads
        // nothing.
        Set(true, new int[]{}, false, new int[]{});
        Assert.Equal(new[]{"j(1, 3, False)", "OnReceiveAd"}, Run(() => agentObject.SendMessage("Start")));
        Set(true, new int[]{2, 0}, false, new int[]{});
        Assert.Equal(new[]{"j(1, 3, False)", "OnReceiveAd"}, Run(() => agentObject.SendMessage("Start")));
        Set(true, new int[]{2}, false, new int[]{});
        Assert.Empty(Run(() => agentObject.SendMessage("Start")));
        // With the banner off and interstitials on, Start preloads one hidden, o(True).
        Set(false, new int[]{}, true, new int[]{});
        Assert.Equal(new[]{"o(True)", "OnReceiveAdInterstitial"}, Run(() => agentObject.SendMessage("Start")));
        // the banner Start loaded is kept on the next matching level when the keep flag is set
        Set(true, new int[]{0, 2}, false, new int[]{}, true);
        // Level 1 is not in {0, 2}, so the banner is destroyed, and Start loads it again; with the
        // keep flag, the matching level 2 then sends nothing.
        Run(() => {agentObject.SendMessage("OnLevelWasLoaded", 1); agentObject.SendMessage("Start");});
        Assert.Empty(Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
        // Restores the layout the other cases' expected loads, with layout 0, are written against.
        agent.autoLoadBannerAdLayout = FlurryAdAgent.AdLayout.Top_Centered;
    }
    
    [Fact]
    public void OnLevelWasLoaded_LoadsKeepsOrDestroysBannerByList(){
        string[] load = {"j(1, 0, False)", "OnReceiveAd"};
        // An empty banner list loads on any level, 9 included.
        Set(true, new int[]{}, false, new int[]{5});
        Assert.Equal(load, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 9)));
        Set(true, new int[]{3, 2}, false, new int[]{5});
        // Level 1 is not in {3, 2}, so the banner is destroyed.
        Assert.Equal(new[]{"n()"}, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 1)));
        Assert.Equal(load, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
        // Without the keep flag a repeated matching level loads the banner again.
        Assert.Equal(load, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
        
        Set(true, new int[]{2}, false, new int[]{5}, true);
        Assert.Equal(new[]{"n()"}, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 1)));
        Assert.Equal(load, Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
        // With the keep flag, the banner loaded on level 2 stays and the repeat sends nothing.
        Assert.Empty(Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
        
        Set(false, new int[]{2}, false, new int[]{5});
        // With auto-load off, even a listed level leaves the banner alone.
        Assert.Empty(Run(() => agentObject.SendMessage("OnLevelWasLoaded", 2)));
    }
    
    [Fact]
    public void OnLevelWasLoaded_ShowsInterstitialOverHiddenBannerAndBringsBannerBack(){
        Set(false, new int[]{}, true, new int[]{4});
        Run(() => agentObject.SendMessage("Start"));
        Assert.Equal(new[]{"l()", "p()", "OnPresentScreenInterstitial", "OnDismissScreenInterstitial", "k()", "o(True)", "OnReceiveAdInterstitial"},
            Run(() => agentObject.SendMessage("OnLevelWasLoaded", 4)));
        // An empty interstitial list shows one on any level, 7 included.
        Set(false, new int[]{}, true, new int[]{});
        Assert.Equal(new[]{"l()", "p()", "OnPresentScreenInterstitial", "OnDismissScreenInterstitial", "k()", "o(True)", "OnReceiveAdInterstitial"},
            Run(() => agentObject.SendMessage("OnLevelWasLoaded", 7)));
        // a dismissal with no banner hidden for it shows none back
        Assert.Equal(new[]{"OnDismissScreenInterstitial", "o(True)", "OnReceiveAdInterstitial"}, Run(() => agentObject.SendMessage("i")));
        // With interstitial auto-load off, a listed level shows nothing.
        Set(false, new int[]{}, false, new int[]{4});
        Assert.Empty(Run(() => agentObject.SendMessage("OnLevelWasLoaded", 4)));
    }
    
    [Fact]
    public void Callbacks_RaiseEventsAndTellSmartAdAgent(){
        // All auto-load flags off, so a callback such as i raises its event without a follow-up
        // preload.
        Set(false, new int[]{}, false, new int[]{});
        var callbacks = new[]{
            ("a", "OnReceiveAd", "OnSAReceiveAd(FlurryAdAgent)"),
            ("b", "OnFailedToReceiveAd(oops)", "OnSAFailedToReceiveAd(FlurryAdAgent, oops)"),
            ("c", "OnPresentScreen", "OnSAPresentScreen(FlurryAdAgent)"),
            ("d", "OnDismissScreen", "OnSADismissScreen(FlurryAdAgent)"),
            ("e", "OnLeaveApplication", "OnSALeaveApplication(FlurryAdAgent)"),
            ("f", "OnReceiveAdInterstitial", "OnSAReceiveAdInterstitial(FlurryAdAgent)"),
            ("g", "OnFailedToReceiveAdInterstitial(oops)", "OnSAFailedToReceiveAdInterstitial(FlurryAdAgent, oops)"),
            ("h", "OnPresentScreenInterstitial", "OnSAPresentScreenInterstitial(FlurryAdAgent)"),
            ("i", "OnDismissScreenInterstitial", "OnSADismissScreenInterstitial(FlurryAdAgent)"),
            ("j", "OnLeaveApplicationInterstitial", "OnSALeaveApplicationInterstitial(FlurryAdAgent)"),
            ("k", "OnAdShown", "OnSAAdShown(FlurryAdAgent)"),
            ("l", "OnAdHidden", "OnSAAdHidden(FlurryAdAgent)")};
        // Every callback gets "oops", but only the failure callbacks b and g pass it on as their
        // error.
        foreach(var (callback, raised, told) in callbacks){
            SmartAdAgentRecorder.got.Clear();
            Assert.Equal(new[]{raised}, Run(() => agentObject.SendMessage(callback, "oops")));
            Assert.Equal(new[]{told}, SmartAdAgentRecorder.got);
        }
        // m raises OnVideoAdFinished; only the event line is checked here.
        Assert.Equal(new[]{"OnVideoAdFinished"}, Run(() => agentObject.SendMessage("m", "space")));
    }
    
    [Fact]
    public void FocusAndQuit_ReachNativePlugin(){
        Assert.Equal(new[]{"c()"}, Run(() => agentObject.SendMessage("OnApplicationFocus", true)));
        Assert.Equal(new[]{"d()"}, Run(() => agentObject.SendMessage("OnApplicationFocus", false)));
        Assert.Equal(new[]{"q()"}, Run(() => agentObject.SendMessage("OnApplicationQuit")));
    }
    
    [Fact]
    public void FlurryAdAndroid_GameCallsReachNativePluginAndDisableStopsAds(){
        Set(false, new int[]{}, false, new int[]{});
        // The same object on every call, so its native state carries over between steps.
        FlurryAdAndroid ads = FlurryAdAndroid.Instance();
        Assert.Equal(new[]{"j(1, 3, True)", "OnReceiveAd", "k()", "l()", "n()", "o(False)", "OnReceiveAdInterstitial",
                "p()", "OnPresentScreenInterstitial", "OnDismissScreenInterstitial"},
            Run(() => {ads.LoadBannerAd(1, 3, true); ads.ShowBannerAd(); ads.HideBannerAd(); ads.DestroyBannerAd();
                       ads.LoadInterstitialAd(); ads.ShowInterstitialAd();}));
        
        Assert.Equal(new[]{"n()", "s()"}, Run(() => ads.DisableAd()));
        Assert.False(ads.IsAdEnabled());
        Assert.Equal(new[]{"j(1, 0, False)", "OnFailedToReceiveAd(ads are disabled)", "o(False)", "OnFailedToReceiveAdInterstitial(ads are disabled)"},
            Run(() => {ads.LoadBannerAd(1, 0); ads.LoadInterstitialAd();}));
        Assert.Equal(new[]{"t()"}, Run(() => ads.EnableAd()));
        Assert.True(ads.IsAdEnabled());
    }
    
    [Fact]
    public void OnEditor_NothingReachesNativePluginAndAdsAreEnabled(){
        Set(true, new int[]{}, true, new int[]{});
        // Off Android no call reaches the native plug-in, and IsAdEnabled reports true even after
        // DisableAd.
        Application.platform = RuntimePlatform.LinuxEditor;
        try{
            Assert.Empty(Run(() => {
                agentObject.SendMessage("Start");
                agentObject.SendMessage("OnLevelWasLoaded", 1);
                agentObject.SendMessage("OnApplicationFocus", true);
                FlurryAdAndroid.Instance().DisableAd();
                Assert.True(FlurryAdAndroid.Instance().IsAdEnabled());
            }));
        }finally{
            // Application.platform is static, so it goes back to Android for the cases that
            // follow.
            Application.platform = RuntimePlatform.Android;
        }
    }
}
