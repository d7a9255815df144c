/*
 * Declares the DragonBones enums, delegate, interface and struct shared across the runtime:
 * action, fade-out, armature, bounding-box, display, offset, sorting and tween kinds. It also
 * holds the mesh-combining record and the animatable contract that is advanced by time and owned
 * by a WorldClock.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public enum ActionType
    {
        Play = 0,
        Frame = 10,
        Sound = 11,
    }

    public enum AnimationFadeOutMode
    {
        None = 0,
        SameLayer = 1,
        SameGroup = 2,
        SameLayerAndGroup = 3,
        All = 4,
        Single = 5,
    }

    public enum ArmatureType
    {
        None = -1,
        Armature = 0,
        MovieClip = 1,
        Stage = 2,
    }

    public enum BoundingBoxType
    {
        None = -1,
        Rectangle = 0,
        Ellipse = 1,
        Polygon = 2,
    }

    /// <summary>
    /// Holds a proxy slot along with a list of Unity CombineInstance entries and a list of
    /// UnitySlot instances.
    /// </summary>
    public struct CombineMeshInfo
    {
        public UnitySlot proxySlot;
        public List<CombineInstance> combines;
        public List<UnitySlot> slots;
    }

    public enum DisplayType
    {
        None = -1,
        Image = 0,
        Armature = 1,
        Mesh = 2,
        BoundingBox = 3,
        Path = 4,
    }

    public interface IAnimatable
    {
        void AdvanceTime(float passedTime);

        WorldClock clock { get; set; }
    }

    /// <summary>
    /// Generic event callback: receives the event type name and a payload of type T.
    /// </summary>
    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public enum OffsetMode
    {
        None = 0,
        Additive = 1,
        Override = 2,
    }

    /// <summary>
    /// Each side is a distinct power of two, so sides can be OR-ed into one code, with 0 meaning
    /// inside; for example Left | Top is 1 | 4 = 5.
    /// </summary>
    internal enum OutCode
    {
        InSide = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
    }

    public enum SortingMode
    {
        SortByZ = 0,
        SortByOrder = 1,
    }

    internal enum TweenState
    {
        None = 0,
        Once = 1,
        Always = 2,
    }

    public enum TweenType
    {
        None = 0,
        Line = 1,
        Curve = 2,
        QuadIn = 3,
        QuadOut = 4,
        QuadInOut = 5,
    }
}
