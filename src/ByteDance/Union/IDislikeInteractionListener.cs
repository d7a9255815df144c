/*
 * Callback contract for a dislike prompt: either a chosen option arrives as its index and text, or
 * the prompt is cancelled.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public interface IDislikeInteractionListener
    {
        void OnSelected(int index, string value);

        void OnCancel();
    }
}
