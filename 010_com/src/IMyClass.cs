using System.Runtime.InteropServices;

namespace com
{
    /// <summary>
    /// The COM interface the host calls on ComTest.
    /// </summary>
    [Guid("5C3A9E21-7D4B-4F08-9C61-2E8B0F4A1D37")]
    [ComVisible(true)]
    public interface IMyClass
    {
        void Initialize();

        void Add();

        void ChangeImage(int i);

        void DeleteButton();
    }
}
