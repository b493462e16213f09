/*
 * Declares a contract of two parameterless methods, Init and CleanUp, neither returning a value.
 */
namespace AutoUpdate.Windows
{
    interface IOperation
    {
        void Init();
        void CleanUp();
    }
}
