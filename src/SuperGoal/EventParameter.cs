/*
 * Carries one EventMgr payload in three slots; each constructor fills only one, leaving the others
 * at defaults, and Game.OnNetConnected reads intParameter, treating 1 as connected.
 */
namespace SuperGoal
{
    /// <summary>
    /// What an EventMgr event carries.
    /// </summary>
    public class EventParameter
    {
        public int intParameter;
        public string stringParameter;
        public object objParameter;

        public EventParameter()
        {
        }

        public EventParameter(int value)
        {
            intParameter = value;
        }

        public EventParameter(string value)
        {
            stringParameter = value;
        }

        public EventParameter(object value)
        {
            objParameter = value;
        }
    }
}
