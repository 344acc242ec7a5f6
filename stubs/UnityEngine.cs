// Stand-in for the Unity engine: only the members that src/, example/ and tests/ call.
// Objects live in one list until destroyed; SendMessage calls a component's method by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine{
    public enum RuntimePlatform{
        LinuxEditor,
        IPhonePlayer,
        Android
    }
    
    public static class Application{
        /// <summary>
        /// Set by the host (the example or a test), as the player would be built for one platform.
        /// </summary>
        public static RuntimePlatform platform{get; set;}
    }
    
    public class Object{
        public string name{get; set;}
        /// <summary>
        /// Set by DontDestroyOnLoad: the object stays when another scene is loaded.
        /// </summary>
        public bool kept{get; private set;}
        
        public static void Destroy(Object obj){
            GameObject.live.Remove(obj as GameObject);
        }
        
        public static void DontDestroyOnLoad(Object target){
            target.kept = true;
        }
    }
    
    public class Transform{
        public Transform parent;
        public GameObject gameObject;
    }
    
    public class MonoBehaviour:Object{
        public GameObject gameObject;
    }
    
    public class GameObject:Object{
        internal static List<GameObject> live = new List<GameObject>();
        private List<MonoBehaviour> _components = new List<MonoBehaviour>();
        public Transform transform;
        
        public GameObject(string name){
            this.name = name;
            transform = new Transform{gameObject = this};
            live.Add(this);
        }
        
        public static GameObject Find(string name){
            return live.Find(go => go.name == name);
        }
        
        public T AddComponent<T>() where T:MonoBehaviour, new(){
            T component = new T{gameObject = this};
            _components.Add(component);
            return component;
        }
        
        public T GetComponent<T>() where T:MonoBehaviour{
            return (T)_components.Find(c => c is T);
        }
        
        /// <summary>
        /// Calls methodName, public or private, on each component that has it: with no argument
        /// when it takes none, else with value as its one argument.
        /// </summary>
        public void SendMessage(string methodName, object value = null){
            foreach(MonoBehaviour c in _components.ToArray()){
                MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if(method != null){
                    method.Invoke(c, method.GetParameters().Length == 0 ? null : new object[]{value});
                }
            }
        }
    }
    
    /// <summary>
    /// A Java object: here the C# object of the stand-in class, called by method name.
    /// </summary>
    public class AndroidJavaObject{
        private object _target;
        
        internal AndroidJavaObject(object target){
            _target = target;
        }
        
        public void Call(string methodName, params object[] args){
            Call<object>(methodName, args);
        }
        
        public T Call<T>(string methodName, params object[] args){
            return (T)_target.GetType().GetMethod(methodName).Invoke(_target, args);
        }
    }
    
    /// <summary>
    /// A Java class: here the stand-in class whose full C# name is the Java class name.
    /// </summary>
    public class AndroidJavaClass{
        private Type _type;
        
        public AndroidJavaClass(string className){
            _type = Type.GetType(className, true);
        }
        
        public T CallStatic<T>(string methodName, params object[] args){
            object result = _type.GetMethod(methodName).Invoke(null, args);
            if(typeof(T) == typeof(AndroidJavaObject)){
                result = new AndroidJavaObject(result);
            }
            return (T)result;
        }
    }
}
