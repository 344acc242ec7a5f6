/*
 * FlurryAdAndroid sends its native ad calls through this interface, calling CreateInstance before
 * any Call, and reads IsAdEnabled through Call<bool>.
 */
using UnityEngine;

public interface IFlurryAdNativeHelper{
    void CreateInstance(string className, string instanceMethod);
    void Call(string methodName, params object[] args);
    void Call(string methodName, string signature, object arg);
    ReturnType Call<ReturnType>(string methodName, params object[] args);
}
