// Stand-in for the Unity engine: Animator (state name and time, transitions, float parameters; no clips: a state lasts 1 s).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_Time;

        public float length
        {
            // In this stub every state lasts a fixed 1 s; Unity gives the length of the clip that
            // is playing.
            get { return Animator.StateLength; }
        }

        public float normalizedTime
        {
            get { return m_Time / Animator.StateLength; }
        }

        public bool IsName(string name)
        {
            return name == m_Name || name == "Base Layer." + m_Name;
        }
    }

    public class Animator : Behaviour
    {
        internal const float StateLength = 1f;

        string m_State = string.Empty;
        float m_Time;
        // The transition in progress (m_Next == null: none).
        string m_Next;
        float m_NextTime;
        float m_TransitionDuration;
        float m_TransitionElapsed;
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public bool fireEvents { get; set; } = true;
        public bool applyRootMotion { get; set; }

        // Kept from SetLookAtWeight / SetLookAtPosition (OnAnimatorIK's output), for the host to read.
        public float lookAtWeight { get; private set; }
        public float lookAtBodyWeight { get; private set; }
        public float lookAtHeadWeight { get; private set; } = 1f;
        public float lookAtEyesWeight { get; private set; }
        public float lookAtClampWeight { get; private set; } = 0.5f;
        public Vector3 lookAtPosition { get; private set; }

        public float GetFloat(string name)
        {
            float v;
            return m_Floats.TryGetValue(name, out v) ? v : 0f;
        }

        public void SetFloat(string name, float value)
        {
            // The stub stores any name, so a later GetFloat returns it; Unity sets only parameters
            // that the controller defines and warns on other names.
            m_Floats[name] = value;
        }

        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity)
        {
            m_State = stateName;
            m_Time = float.IsNegativeInfinity(fixedTime) ? 0f : fixedTime;
            m_Next = null;
        }

        // Duration and offset in units of the state's length.
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
        {
            float offset = float.IsNegativeInfinity(normalizedTimeOffset) ? 0f : normalizedTimeOffset;
            StartTransition(stateName, normalizedTransitionDuration * StateLength, offset * StateLength);
        }

        // Duration and offset in seconds.
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
        {
            StartTransition(stateName, fixedTransitionDuration, fixedTimeOffset);
        }

        void StartTransition(string stateName, float duration, float offset)
        {
            m_Next = stateName;
            m_NextTime = offset;
            m_TransitionDuration = duration;
            m_TransitionElapsed = 0f;
            if (duration <= 0f)
            {
                EndTransition();
            }
        }

        void EndTransition()
        {
            m_State = m_Next;
            m_Time = m_NextTime;
            m_Next = null;
        }

        public bool IsInTransition(int layerIndex)
        {
            // The layer index is ignored in this stub, and one transition stands for every layer;
            // Unity reports on the given layer.
            return m_Next != null;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Name = m_State, m_Time = m_Time };
        }

        // Advances the time, ends a transition once its duration is over, then OnAnimatorIK(0) on the object's behaviours.
        public void Update(float deltaTime)
        {
            m_Time += deltaTime;
            if (m_Next != null)
            {
                m_NextTime += deltaTime;
                m_TransitionElapsed += deltaTime;
                if (m_TransitionElapsed >= m_TransitionDuration)
                {
                    EndTransition();
                }
            }
            if (gameObject == null)
            {
                return;
            }
            foreach (var c in gameObject.m_Components.ToArray())
            {
                var b = c as MonoBehaviour;
                if (b != null && !b.m_Destroyed && b.m_Enabled)
                {
                    Engine.SendAnimatorIK(b, 0);
                }
            }
        }

        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f)
        {
            lookAtWeight = weight;
            lookAtBodyWeight = bodyWeight;
            lookAtHeadWeight = headWeight;
            lookAtEyesWeight = eyesWeight;
            lookAtClampWeight = clampWeight;
        }

        public void SetLookAtPosition(Vector3 lookAtPosition)
        {
            this.lookAtPosition = lookAtPosition;
        }
    }
}
