/*
 * Class with only an empty public constructor and no state or behavior.
 */
namespace KeyFu
{
    class triggerKeystateClass
    {
        // Public Methods
        public triggerKeystateClass()
        {
        }
    }
}
