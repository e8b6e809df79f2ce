namespace ClassLibraryMerchandiseOperation.Sell
{
    partial class FormInputSell
    {
        // SKELETON: to be written (the declared controls laid out, the handlers attached).
        private void InitializeComponent()
        {
        }
    }
}
