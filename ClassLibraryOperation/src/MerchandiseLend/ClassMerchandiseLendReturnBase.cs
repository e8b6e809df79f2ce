/*
 * Declares ClassMerchandiseLendReturnBase as an internal class with no members or behavior.
 */
namespace ClassLibraryOperation.MerchandiseLend
{
    class ClassMerchandiseLendReturnBase
    {

    }
}
