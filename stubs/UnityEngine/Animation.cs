// Stand-in for Unity's Animation playing its clip once when its object wakes (playAutomatically):
// nothing moves. When the clip's length has passed, the clip's event is sent to the object as a
// message, as Unity sends an animation event. The prefab gives the length and the event's
// function. A MonoBehaviour here, so that the frames reach it.
namespace UnityEngine
{
    public class Animation : MonoBehaviour
    {
        public float length;
        public string eventFunction;
        private float played;
        private bool ended;

        void Update()
        {
            if (ended) return;
            played += Time.deltaTime;
            if (played >= length)
            {
                ended = true;
                if (!string.IsNullOrEmpty(eventFunction)) gameObject.SendMessage(eventFunction);
            }
        }
    }
}
