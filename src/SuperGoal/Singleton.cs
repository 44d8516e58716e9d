namespace SuperGoal
{
    /// <summary>
    /// Base of the plain (non-component) managers: one instance made on first use, then Init.
    /// </summary>
    public class Singleton<T> where T : Singleton<T>, new()
    {
        private static T _instance;

        public static T instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                    _instance.Init();
                }
                return _instance;
            }
        }

        public static bool HasInstance()
        {
            return _instance != null;
        }

        public virtual void Init()
        {
        }
    }
}
