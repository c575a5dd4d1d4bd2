namespace Raltanex.Utils
{
    /// <summary>
    /// Three values bound together, for lists and exports.
    /// </summary>
    public class GenericTrioCBO<T1, T2, T3>
    {
        public GenericTrioCBO(T1 firstObject, T2 secondObject, T3 thirdObject)
        {
            FirstObject = firstObject;
            SecondObject = secondObject;
            ThirdObject = thirdObject;
        }

        public T1 FirstObject { get; set; }
        public T2 SecondObject { get; set; }
        public T3 ThirdObject { get; set; }
    }
}
