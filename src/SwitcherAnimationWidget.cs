/*
 * Slides this object between an on and an off local position with an out-cubic ease, then toggles
 * four groups of objects to match. On and Off snap the object to the start position and set
 * moveBegin and moveEnd. FixedUpdate advances the motion each step and, once time has elapsed,
 * lands on the end and applies the visibility. Init sets position and visibility at once, without
 * animation.
 */
using UnityEngine;

public class SwitcherAnimationWidget : MonoBehaviour {
    Vector3? positionOrigin;
    float dtTime;
    /// <summary>
    /// Non-null only while a slide is running; FixedUpdate uses it as the running flag.
    /// </summary>
    Vector3? moveBegin;
    Vector3? moveEnd;
    public float delay;
    public Vector3 positionOffSetOn;
    public Vector3 positionOffSetOff;
    public GameObject[] itemsOnEnable;
    public GameObject[] itemsOnDisable;
    public GameObject[] itemsOffEnable;
    public GameObject[] itemsOffDisable;
    /// <summary>
    /// Target state given to the object groups when a slide finishes or on Init.
    /// </summary>
    bool enabled_val;
    public float time = 0.3f;
    
    private void FixedUpdate() {
        if (moveBegin != null) {
            // Read inside FixedUpdate, Time.deltaTime is the fixed step, so the slide advances
            // once per physics step.
            dtTime += Time.deltaTime;
            if (dtTime < time) {

                Vector3 currentPos = new Vector3();
                // Each axis adds to moveBegin an eased share of its distance; moving x from 0 to
                // 100 over 0.3 s reaches 100 only at dtTime = time.
                currentPos.x = moveBegin.Value.x + Easing.OutCubic(dtTime, 0, moveEnd.Value.x - moveBegin.Value.x, time);
                currentPos.y = moveBegin.Value.y + Easing.OutCubic(dtTime, 0, moveEnd.Value.y - moveBegin.Value.y, time);
                currentPos.z = moveBegin.Value.z + Easing.OutCubic(dtTime, 0, moveEnd.Value.z - moveBegin.Value.z, time);

                this.gameObject.transform.localPosition = currentPos;

            } else {
                // Snapping to the end covers any remainder of the last step; clearing moveBegin
                // stops further updates.
                this.gameObject.transform.localPosition = moveEnd.Value;
                dtTime = 0;
                this.moveBegin = null;
                this.moveEnd = null;
                // On-enable and off-disable groups are shown when switched on, the other two when
                // switched off.
                foreach (var item in this.itemsOnEnable) {
                    item.SetActive(enabled_val);
                }
                foreach (var item in this.itemsOffDisable) {
                    item.SetActive(enabled_val);
                }
                foreach (var item in this.itemsOffEnable) {
                    item.SetActive(!enabled_val);
                }
                foreach (var item in this.itemsOnDisable) {
                    item.SetActive(!enabled_val);
                }
            }
        }
    }
    public void On() {

        // Already resting at the on position; a call made mid-slide still restarts from the off
        // position.
        if (this.gameObject.transform.localPosition == positionOffSetOn) {
            return;
        }
        this.moveBegin = this.positionOffSetOff;
        this.moveEnd = this.positionOffSetOn;

        // Jump to the start so the slide always covers the full distance.
        this.gameObject.transform.localPosition = moveBegin.Value;
        enabled_val = true;
    }
    public void Off() {
        if (this.gameObject.transform.localPosition == positionOffSetOff) {
            return;
        }
        this.moveBegin = this.positionOffSetOn;
        this.moveEnd = this.positionOffSetOff;

        this.gameObject.transform.localPosition = moveBegin.Value;
        enabled_val = false;
    }
    public void Init(bool on) {
        enabled_val = on;
        if (on) {
            this.gameObject.transform.localPosition = positionOffSetOn;
        } else {
            this.gameObject.transform.localPosition = positionOffSetOff;
        }
        foreach (var item in this.itemsOnEnable) {
            item.SetActive(enabled_val);
        }
        foreach (var item in this.itemsOffDisable) {
            item.SetActive(enabled_val);
        }
        foreach (var item in this.itemsOffEnable) {
            item.SetActive(!enabled_val);
        }
        foreach (var item in this.itemsOnDisable) {
            item.SetActive(!enabled_val);
        }
    }

}
