using UnityEngine;

namespace LMGame
{
    /// <summary>
    /// The one T component, made on its own game object the first time it is asked for.
    /// </summary>
    public class LMMonoSingleton<T> : MonoBehaviour where T : LMMonoSingleton<T>, new()
    {
        private static T mInstance;

        public static T GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return mInstance;
        }
    }
}
