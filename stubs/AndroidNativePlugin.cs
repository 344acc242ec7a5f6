// Stand-in for the Android native ad plug-in, the Java class com.welsavo.u3d.plugins.flurry.ad.m that
// FlurryAdAndroid reaches through AndroidJavaClass. Each method prints the call it gets and answers the
// object named "FlurryAdAgent" by SendMessage, as the native side does; no ad service is reached.
using System;
using UnityEngine;

namespace com.welsavo.u3d.plugins.flurry.ad{
    public class m{
        private static m _instance = null;
        private bool _hasKey = false;
        private bool _enabled = true;
        private bool _interstitialLoaded = false;
        
        //instance
        public static m i(){
            if(_instance == null)
                _instance = new m();
            return _instance;
        }
        
        //init
        public void a(string apiKey, string adSpaceTopBanner, string adSpaceBottomBanner, string adSpaceFullScreen){
            Print("a", apiKey, adSpaceTopBanner, adSpaceBottomBanner, adSpaceFullScreen);
            _hasKey = apiKey != "";
        }
        
        //test mode
        public void b(bool testMode){ Print("b", testMode); }
        //focus got
        public void c(){ Print("c"); }
        //focus lost
        public void d(){ Print("d"); }
        
        //load banner ad: received (a) or failed (b)
        public void j(int adType, int layout, bool hide){
            Print("j", adType, layout, hide);
            string error = Error();
            Send(error == null ? "a" : "b", error);
        }
        
        //show banner ad
        public void k(){ Print("k"); }
        //hide banner ad
        public void l(){ Print("l"); }
        //destroy banner ad
        public void n(){ Print("n"); }
        
        //load interstitial ad: received (f) or failed (g)
        public void o(bool hide){
            Print("o", hide);
            string error = Error();
            if(error == null)
                _interstitialLoaded = true;
            Send(error == null ? "f" : "g", error);
        }
        
        //show interstitial ad: presented (h), then closed (i)
        public void p(){
            Print("p");
            if(_interstitialLoaded){
                _interstitialLoaded = false;
                Send("h", null);
                Send("i", null);
            }
        }
        
        //on destroy
        public void q(){ Print("q"); }
        
        //disable ad
        public void s(){
            Print("s");
            _enabled = false;
        }
        
        //enable ad
        public void t(){
            Print("t");
            _enabled = true;
        }
        
        //is ad enabled
        public bool u(){
            Print("u");
            return _enabled;
        }
        
        private string Error(){
            if(!_hasKey)
                return "no API key: Init was not called with one";
            if(!_enabled)
                return "ads are disabled";
            return null;
        }
        
        private static void Print(string method, params object[] args){
            Console.WriteLine("android native: " + method + "(" + string.Join(", ", args) + ")");
        }
        
        private static void Send(string method, string value){
            GameObject agent = GameObject.Find("FlurryAdAgent");
            if(agent != null)
                agent.SendMessage(method, value);
        }
    }
}
