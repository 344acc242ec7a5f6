using UnityEngine;

/// <summary>
/// Talks to the Android native plug-in through Unity's Android bridge: CreateInstance gets the native
/// object from the class's static instance method, and Call invokes its methods by name.
/// </summary>
public class FlurryAdNativeHelper:IFlurryAdNativeHelper{
    private AndroidJavaObject _nativeObject = null;
    
    public void CreateInstance(string className, string instanceMethod){
        _nativeObject = new AndroidJavaClass(className).CallStatic<AndroidJavaObject>(instanceMethod);
    }
    
    public void Call(string methodName, params object[] args){
        _nativeObject.Call(methodName, args);
    }
    
    public void Call(string methodName, string signature, object arg){
        _nativeObject.Call(methodName, arg);
    }
    
    public ReturnType Call<ReturnType>(string methodName, params object[] args){
        return _nativeObject.Call<ReturnType>(methodName, args);
    }
}
