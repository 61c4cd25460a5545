// Stand-in for android.view.View and ViewGroup members: parent, listeners, touch dispatch, scroll settings, children, layout params.
using System.Collections.Generic;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Views
{
	public partial class View
	{
		internal IOnClickListener ClickListener;
		internal IOnTouchListener TouchListener;

		public IViewParent Parent { get; internal set; }

		public virtual OverScrollMode OverScrollMode { get; set; }

		public virtual ScrollbarStyles ScrollBarStyle { get; set; }

		public virtual bool VerticalScrollBarEnabled { get; set; }

		public virtual bool NestedScrollingEnabled { get; set; }

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		public virtual void SetOnClickListener(IOnClickListener l)
		{
			ClickListener = l;
		}

		public virtual void SetOnTouchListener(IOnTouchListener l)
		{
			TouchListener = l;
		}

		/// <summary>
		/// The body is empty here, whereas Android reads the scrollbar settings from the array.
		/// </summary>
		protected virtual void InitializeScrollbars(TypedArray a)
		{
		}

		/// <summary>Hands the touch to the touch listener; true when it consumed it.</summary>
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			// Only the touch listener is asked. Android falls back to OnTouchEvent when the
			// listener does not consume the event, and a ViewGroup also routes the event to its
			// children.
			return TouchListener != null && TouchListener.OnTouch(this, e);
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick(View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch(View v, MotionEvent e);
		}
	}

	public abstract partial class ViewGroup : IViewParent
	{
		internal bool DisallowIntercept;

		public virtual int ChildCount => children.Count;

		public virtual View GetChildAt(int index)
		{
			return index >= 0 && index < children.Count ? children[index] : null;
		}

		/// <summary>Throws as Android does when the child is still in another view group.</summary>
		public virtual void AddView(View child)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add(child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view))
				view.Parent = null;
		}

		public virtual void AddView(View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView(child);
		}

		public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
		{
			DisallowIntercept = disallowIntercept;
			Parent?.RequestDisallowInterceptTouchEvent(disallowIntercept);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			internal readonly int Width, Height;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height)
			{
			}
		}
	}
}
