/*
 * Runs the built example as a separate dotnet process for each platform and key, captures its
 * console, and compares it with the host, native and event lines each run is expected to print. A
 * fresh process starts with none of the static agent, singleton and platform state that AgentTests
 * keeps.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// Runs the example in a child process, for what needs a fresh start: another platform, a first
/// FlurryAdIOS use, Init with a blank key.
/// </summary>
public class ExampleTests{
    static string RunExample(string platform, string apiKey){
        // Example.dll is looked for beside the test assembly.
        ProcessStartInfo start = new ProcessStartInfo("dotnet"){RedirectStandardOutput = true};
        start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add(platform);
        start.ArgumentList.Add(apiKey);
        using(Process example = Process.Start(start)){
            // Reading all output before WaitForExit keeps the child from blocking on a full output
            // pipe.
            string output = example.StandardOutput.ReadToEnd();
            example.WaitForExit();
            Assert.Equal(0, example.ExitCode);
            // Removing "\r" lets the expected strings use "\n" alone on any platform.
            return output.Replace("\r", "");
        }
    }
    
    [Fact]
    public void OnIOS_NativeFunctionsGetConfigAutoLoadsLevelRulesFocusAndQuit(){
        // Level 1 is in neither list, so the banner is destroyed; level 2 is in both, so the
        // banner is loaded, then hidden before the interstitial is shown.
        Assert.Equal(
            "host: Awake\nhost: Start\n" +
            "ios native: _em_FlurryAd_Init(KEY, IOSTopBanner, IOSBottomBanner, IOSFullScreen)\n" +
            "ios native: _em_FlurryAd_SetTestMode(1)\n" +
            "ios native: _em_FlurryAd_LoadBannerAd(1, 3, 0)\n" +
            "ios native: _em_FlurryAd_LoadInterstitialAd(1)\n" +
            "host: OnApplicationFocus(True)\nios native: _em_FlurryAd_onFocusGot()\n" +
            "host: OnLevelWasLoaded(1)\nios native: _em_FlurryAd_DestroyBannerAd()\n" +
            "host: OnLevelWasLoaded(2)\nios native: _em_FlurryAd_LoadBannerAd(1, 3, 0)\n" +
            "ios native: _em_FlurryAd_HideBannerAd()\nios native: _em_FlurryAd_ShowInterstitialAd()\n" +
            "host: OnApplicationFocus(False)\nios native: _em_FlurryAd_onFocusLost()\n" +
            "host: OnApplicationQuit\nios native: _em_FlurryAd_onDestroy()\n",
            RunExample("ios", " KEY "));
    }
    
    [Fact]
    public void OnIOS_BlankKeySkipsInitOnly(){
        // A key of spaces is blank once trimmed: Init is skipped, while test mode and the banner
        // load still follow.
        string output = RunExample("ios", "  ");
        Assert.DoesNotContain("_em_FlurryAd_Init", output);
        Assert.Contains("ios native: _em_FlurryAd_SetTestMode(1)\nios native: _em_FlurryAd_LoadBannerAd(1, 3, 0)\n", output);
    }
    
    [Fact]
    public void OnAndroid_BlankKeySkipsInitAndBannerLoadFails(){
        string output = RunExample("android", "  ");
        Assert.StartsWith("host: Awake\nandroid native: b(True)\nhost: Start\nandroid native: j(1, 3, False)\n" +
            "event: OnFailedToReceiveAd(no API key: Init was not called with one)\n", output);
    }
    
    [Fact]
    public void OnEditor_EveryStepRunsAndNoNativePluginIsReached(){
        // Only host lines appear: every Unity call is delivered, and nothing native or
        // event-related is printed.
        Assert.Equal(
            "host: Awake\nhost: Start\nhost: OnApplicationFocus(True)\nhost: OnLevelWasLoaded(1)\n" +
            "host: OnLevelWasLoaded(2)\nhost: OnApplicationFocus(False)\nhost: OnApplicationQuit\n",
            RunExample("editor", "KEY"));
    }
}
