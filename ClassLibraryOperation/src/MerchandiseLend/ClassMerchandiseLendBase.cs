/*
 * Empty internal class whose constructor does nothing; it holds no state.
 */
using System.Web.Services;
using ClassLibraryUserInfo;
namespace ClassLibraryOperation.MerchandiseLend
{
    class ClassMerchandiseLendBase
    {
        public ClassMerchandiseLendBase()
        {
            
        }
    }
}
