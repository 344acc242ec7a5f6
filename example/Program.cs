// The start: does the host's (Unity's) part for the plug-in and no more. It builds one scene object with
// FlurryAdAgent and its inspector values, then delivers Unity's calls to it in Unity's order.
// Usage: dotnet run --project example -- android|ios|editor KEY
using System;
using UnityEngine;

public class Program{
    static void Main(string[] args){
        Application.platform = args[0] == "android" ? RuntimePlatform.Android
            : args[0] == "ios" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.LinuxEditor;
        string apiKey = args.Length > 1 ? args[1] : "";
        
        GameObject sceneObject = new GameObject("Ads");
        FlurryAdAgent agent = sceneObject.AddComponent<FlurryAdAgent>();
        agent.apiKeyAndroid = apiKey;
        agent.adSpaceTopBannerAndroid = "AndroidTopBanner";
        agent.adSpaceBottomBannerAndroid = "AndroidBottomBanner";
        agent.adSpaceFullScreenAndroid = "AndroidFullScreen";
        agent.apiKeyIOS = apiKey;
        agent.adSpaceTopBannerIOS = "IOSTopBanner";
        agent.adSpaceBottomBannerIOS = "IOSBottomBanner";
        agent.adSpaceFullScreenIOS = "IOSFullScreen";
        agent.testMode = true;
        agent.autoLoadBannerAd = true;
        agent.autoLoadBannerAdInScenes = new int[]{0, 2};
        agent.autoLoadBannerAdLayout = FlurryAdAgent.AdLayout.Bottom_Centered;
        agent.autoLoadInterstitialAdOnLevelLoaded = true;
        agent.showInterstitialAdInScenes = new int[]{2};
        
        PrintEvents();
        
        Deliver(sceneObject, "Awake", null);
        Deliver(sceneObject, "Start", null);
        Deliver(sceneObject, "OnApplicationFocus", true);
        // level 1 is in neither scene list, level 2 in both
        Deliver(sceneObject, "OnLevelWasLoaded", 1);
        Deliver(sceneObject, "OnLevelWasLoaded", 2);
        Deliver(sceneObject, "OnApplicationFocus", false);
        Deliver(sceneObject, "OnApplicationQuit", null);
    }
    
    /// <summary>
    /// Subscribes to every static event of the agent and prints each one as it is raised.
    /// </summary>
    public static void PrintEvents(){
        FlurryAdAgent.OnReceiveAd += () => Console.WriteLine("event: OnReceiveAd");
        FlurryAdAgent.OnFailedToReceiveAd += err => Console.WriteLine("event: OnFailedToReceiveAd(" + err + ")");
        FlurryAdAgent.OnPresentScreen += () => Console.WriteLine("event: OnPresentScreen");
        FlurryAdAgent.OnDismissScreen += () => Console.WriteLine("event: OnDismissScreen");
        FlurryAdAgent.OnLeaveApplication += () => Console.WriteLine("event: OnLeaveApplication");
        FlurryAdAgent.OnReceiveAdInterstitial += () => Console.WriteLine("event: OnReceiveAdInterstitial");
        FlurryAdAgent.OnFailedToReceiveAdInterstitial += err => Console.WriteLine("event: OnFailedToReceiveAdInterstitial(" + err + ")");
        FlurryAdAgent.OnPresentScreenInterstitial += () => Console.WriteLine("event: OnPresentScreenInterstitial");
        FlurryAdAgent.OnDismissScreenInterstitial += () => Console.WriteLine("event: OnDismissScreenInterstitial");
        FlurryAdAgent.OnLeaveApplicationInterstitial += () => Console.WriteLine("event: OnLeaveApplicationInterstitial");
        FlurryAdAgent.OnAdShown += () => Console.WriteLine("event: OnAdShown");
        FlurryAdAgent.OnAdHidden += () => Console.WriteLine("event: OnAdHidden");
        FlurryAdAgent.OnVideoAdFinished += () => Console.WriteLine("event: OnVideoAdFinished");
    }
    
    static void Deliver(GameObject sceneObject, string method, object value){
        Console.WriteLine("host: " + method + (value == null ? "" : "(" + value + ")"));
        sceneObject.SendMessage(method, value);
    }
}
