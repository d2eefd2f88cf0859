namespace Params
{
    /// <summary>
    /// tip参数
    /// </summary>
    public class Params
    {
        private readonly object[] values;

        public Params(params object[] values)
        {
            this.values = values;
        }

        public int GetInt(int index = 0)
        {
            return (int) values[index];
        }
    }
}
