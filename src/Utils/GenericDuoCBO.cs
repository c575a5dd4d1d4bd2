namespace Raltanex.Utils
{
    /// <summary>
    /// Two values bound together, for lists, combo boxes and charts; shown as its first value.
    /// </summary>
    public class GenericDuoCBO<T1, T2>
    {
        public GenericDuoCBO(T1 firstObject, T2 secondObject)
        {
            FirstObject = firstObject;
            SecondObject = secondObject;
        }

        public T1 FirstObject { get; set; }
        public T2 SecondObject { get; set; }

        public override string ToString()
        {
            return System.Convert.ToString(FirstObject);
        }
    }
}
