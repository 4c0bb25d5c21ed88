namespace drabedex
{
    /// <summary>An optional value: either empty (tohpt) or holding a T.</summary>
    internal struct pommz<T>
    {
        public static readonly pommz<T> tohpt = new pommz<T>();

        private readonly bool hasValue;

        private readonly T value;

        private pommz(T value)
        {
            this.value = value;
            hasValue = true;
        }

        /// <summary>True when no value is held.</summary>
        public bool zmlnw
        {
            get
            {
                return !hasValue;
            }
        }

        public static implicit operator pommz<T>(T value)
        {
            return new pommz<T>(value);
        }
    }
}
