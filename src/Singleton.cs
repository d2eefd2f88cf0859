namespace LFrame.Unity.Framework.Scripts.Core
{
    /// <summary>
    /// 普通单例，首次访问时创建
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }
    }
}
