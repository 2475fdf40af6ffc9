using UnityEngine;
using System.Collections.Generic;

namespace Assets.Scripts.Shared.Delegaters
{
    /// <summary>
    /// Base for sprite buttons: a click counts when a left press or a touch point lands on a 2D
    /// collider whose object has this object's name.
    /// </summary>
    public abstract class ButtonDelegater : EventsController
    {
        private float showTime = 0f;

        public abstract void ButtonOnClick();

        public bool CanClick
        {
            get
            {
                return this.showTime < Time.time;
            }
        }

        protected override void InitEvents()
        {
            var delegater = this.GetComponent<EventsControllerListener>();

            if (delegater == null)
            {
                delegater = this.gameObject.AddComponent<EventsControllerListener>();
            }

            delegater.OnEnableExecuted += OnEnabled;
            delegater.OnUpdateExecuted += OnUpdate;
        }

        private void OnEnabled()
        {
            this.OnEnableExecutedOverridable();
            // Clicks are ignored for half a second after every enable; enabled at 10.0 s, the
            // first accepted click comes after 10.5 s.
            this.showTime = Time.time + 0.5f;
        }

        public virtual void OnEnableExecutedOverridable() { }

        protected override void OnStart()
        {
            this.ButtonOnStart();
        }

        private void OnUpdate()
        {
            if (Input.GetMouseButtonDown(0))
            {
                var clickedPosition = new List<Vector3>();
                // On touch platforms
                if (Config.IsTouchSupported)
                {
                    // On touch devices every active touch is tested, but only in a frame where
                    // mouse button 0 also went down.
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        var touch = Input.GetTouch(i);
                        clickedPosition.Add(UnityEngine.Camera.main.ScreenToWorldPoint(touch.position));
                    }
                }
                // On mouse platforms
                else if (Config.IsMouseSupported)
                {
                    clickedPosition.Add(UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition));
                }


                for (int i = 0; i < clickedPosition.Count; i++)
                {
                    RaycastHit2D hit = Physics2D.Raycast(clickedPosition[i], Vector2.zero);
                    if (hit.transform != null)
                    {
                        // Here you will get the hitted object
                        if (hit.transform.name == this.gameObject.name)
                        {
                            if (this.CanClick)
                            {
                                ButtonOnClick();
                            }
                            // Stops at the first match, so one press fires at most once even with
                            // several touches on the button.
                            break;
                        }
                    }
                }
            }

            this.ButtonOnUpdate();
        }

        public virtual void ButtonOnStart() { }
        public virtual void ButtonOnUpdate() { }
        public void SetEnabled()
        {
            this.GetComponent<Renderer>().enabled = true;
        }

        public void SetDisabled()
        {
            this.GetComponent<Renderer>().enabled = false;
        }
    }
}
