/*
 * Declares the callback type onModelEvent, which receives the Model involved.
 */
using UnityEngine;

namespace player
{
    public class ModelDelegate
    {
        public delegate void onModelEvent(Model pModelObject);
    }
}
