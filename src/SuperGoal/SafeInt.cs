using System;

namespace SuperGoal
{
    /// <summary>
    /// An int kept in memory masked with a per-value key, so it cannot be found and edited by a
    /// memory scanner; it reads and writes as a plain int.
    /// </summary>
    public struct SafeInt
    {
        private static readonly Random _random = new Random();

        private int _key;
        private int _masked;

        public SafeInt(int value)
        {
            lock (_random)
            {
                _key = _random.Next(int.MinValue, int.MaxValue);
            }
            _masked = value ^ _key;
        }

        public int Value
        {
            get { return _masked ^ _key; }
        }

        public static implicit operator int(SafeInt value)
        {
            return value.Value;
        }

        public static implicit operator SafeInt(int value)
        {
            return new SafeInt(value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
