/* Stand-in for the iOS native ad plug-in: the _em_FlurryAd_* functions that FlurryAdIOS imports from
   "__Internal". Each prints its name and arguments on one line; no ad service is reached. The build
   compiles it into lib__Internal.so, the file the .NET runtime loads for "__Internal" on Linux. */
#include <stdio.h>

static void done(void){ fflush(stdout); }

/* each C# bool arrives as a 4-byte int */

void _em_FlurryAd_Init(const char* apiKey, const char* adSpaceTopBanner, const char* adSpaceBottomBanner, const char* adSpaceFullScreen){
    printf("ios native: _em_FlurryAd_Init(%s, %s, %s, %s)\n", apiKey, adSpaceTopBanner, adSpaceBottomBanner, adSpaceFullScreen); done();
}
void _em_FlurryAd_SetTestMode(int testMode){ printf("ios native: _em_FlurryAd_SetTestMode(%d)\n", testMode); done(); }
void _em_FlurryAd_LoadBannerAd(int adType, int layout, int hide){
    printf("ios native: _em_FlurryAd_LoadBannerAd(%d, %d, %d)\n", adType, layout, hide); done();
}
void _em_FlurryAd_ShowBannerAd(void){ printf("ios native: _em_FlurryAd_ShowBannerAd()\n"); done(); }
void _em_FlurryAd_HideBannerAd(void){ printf("ios native: _em_FlurryAd_HideBannerAd()\n"); done(); }
void _em_FlurryAd_DestroyBannerAd(void){ printf("ios native: _em_FlurryAd_DestroyBannerAd()\n"); done(); }
void _em_FlurryAd_LoadInterstitialAd(int hide){ printf("ios native: _em_FlurryAd_LoadInterstitialAd(%d)\n", hide); done(); }
void _em_FlurryAd_ShowInterstitialAd(void){ printf("ios native: _em_FlurryAd_ShowInterstitialAd()\n"); done(); }
void _em_FlurryAd_onFocusGot(void){ printf("ios native: _em_FlurryAd_onFocusGot()\n"); done(); }
void _em_FlurryAd_onFocusLost(void){ printf("ios native: _em_FlurryAd_onFocusLost()\n"); done(); }
void _em_FlurryAd_onDestroy(void){ printf("ios native: _em_FlurryAd_onDestroy()\n"); done(); }
