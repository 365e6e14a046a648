using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    /// <summary>
    /// One animated value: each step of the Animator moves Value by (TargetValue - Value) /
    /// StepDivider toward TargetValue, ends exactly on it, and calls the control method (usually a
    /// control's Invalidate).
    /// </summary>
    public class Animation
    {
        public delegate void ControlMethod();

        public string ID { get; private set; }
        public float Value { get; set; }
        public float TargetValue { get; private set; }
        public int StepDivider { get; set; }
        private ControlMethod method;

        public Animation()
        {
            ID = string.Empty;
            StepDivider = 8;
        }

        public Animation(string id, ControlMethod method, float value, float targetValue) : this()
        {
            ID = id;
            this.method = method;
            Value = value;
            TargetValue = targetValue;
        }

        /// <summary>
        /// Returns false once the target is reached.
        /// </summary>
        internal bool Step()
        {
            float diff = (TargetValue - Value) / Math.Max(1, StepDivider);
            if (Math.Abs(TargetValue - Value) <= 1f || Math.Abs(diff) < 0.05f)
                Value = TargetValue;
            else
                Value += diff;
            if (method != null)
                method();
            return Value != TargetValue;
        }
    }

    /// <summary>
    /// Runs the requested animations on a UI timer between Start and Dispose; IsWork tells the
    /// controls whether their animations run or whether they must draw their end state.
    /// </summary>
    public static class Animator
    {
        private static readonly List<Animation> animations = new List<Animation>();
        private static Timer timer;

        public static bool IsWork { get; private set; }

        public static void Start()
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 15;
                timer.Tick += Timer_Tick;
            }
            timer.Start();
            IsWork = true;
        }

        public static void Dispose()
        {
            IsWork = false;
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            animations.Clear();
        }

        /// <summary>
        /// With replace, an animation of the same ID that is still running is dropped first.
        /// While the Animator does not run, the value jumps to its target.
        /// </summary>
        public static void Request(Animation animation, bool replace)
        {
            if (!IsWork)
            {
                animation.Value = animation.TargetValue;
                return;
            }
            if (replace)
                animations.RemoveAll(a => a.ID == animation.ID);
            animations.Add(animation);
        }

        private static void Timer_Tick(object sender, EventArgs e)
        {
            foreach (Animation animation in animations.ToArray())
            {
                try
                {
                    if (!animation.Step())
                        animations.Remove(animation);
                }
                catch (Exception)
                {
                    // the control is gone
                    animations.Remove(animation);
                }
            }
        }
    }
}
