/*
 * Declares an internal class with only an empty constructor and no state.
 */
using ClassLibraryOperation;

namespace ClassLibraryOperation.MerchandiseLend
{
    class ClassMerchandiseLendReturnDetail
    {
        public ClassMerchandiseLendReturnDetail()
        {
        }
    }
}
