/*
 * Base type holding a triggerEvent event of triggerEventHandler handlers; its finalizer drops all
 * subscribers.
 */
namespace KeyFu
{
    internal class triggerBaseClass
    {
        protected internal event triggerEventHandler triggerEvent = null;

        internal triggerBaseClass() : base(){}

        ~triggerBaseClass()
        {
            triggerEvent = null;
        }
    }
}
