/*
 * Generic lazy singleton for MonoBehaviour types. Instance returns the cached T, or else one found
 * in the scene, or else a new T on a persistent GameObject named after the type. After the
 * application quits it returns null, and destroying any T clears the cache.
 */
using UnityEngine;
public class SingletonMonoBehaviour<T> : MonoBehaviour where T: MonoBehaviour
{
    protected SingletonMonoBehaviour() { }
    private static volatile T instance;
    private static object syncObj = new object();
    private static bool applicationIsQuitting = false; 

    public static T Instance
    {
        get
        {
            if (applicationIsQuitting) {  
                return null;
            }
            if(SingletonMonoBehaviour<T>.instance == null)
            {
                instance = (T) FindObjectOfType (typeof(T));
                // If the scene holds more than one T, the first found is returned and nothing is
                // created.
                if (FindObjectsOfType (typeof(T)).Length > 1) {
                    return instance;
                }
                if (instance == null) {
                    lock (syncObj) {
                        GameObject go = new GameObject ();

                        go.name = typeof(T).ToString () + " (singleton)";
                        instance = go.AddComponent<T> ();
                        DontDestroyOnLoad (go);
                    }
                }
            }

            return SingletonMonoBehaviour<T>.instance;
        }

        private set
        {
           SingletonMonoBehaviour<T>.instance = value;
        }
    }

    void OnApplicationQuit(){
        applicationIsQuitting = true;
    }

    void OnDestroy() {
        Instance = null;

    }

		

}
