// Replacement for UniRx on System.Reactive: EveryUpdate emits once per engine frame (UnityEngine.Engine.OnFrame);
// the operators CameraMove uses hand on to System.Reactive.Linq.Observable, so `using UniRx;` finds them as UniRx
// does (Subscribe(Action<T>) is System.ObservableExtensions, found through `using System;`).
using System;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
	public static class Observable
	{
		public static IObservable<long> EveryUpdate()
		{
			return Rx.Create<long>(observer =>
			{
				long frame = 0;
				Action onFrame = () => observer.OnNext(frame++);
				UnityEngine.Engine.OnFrame += onFrame;
				return () => UnityEngine.Engine.OnFrame -= onFrame;
			});
		}

		public static IObservable<TResult> Select<TSource, TResult>(this IObservable<TSource> source, Func<TSource, TResult> selector)
		{
			return Rx.Select(source, selector);
		}

		public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
		{
			return Rx.Where(source, predicate);
		}

		public static IObservable<TResult> Zip<TLeft, TRight, TResult>(this IObservable<TLeft> left, IObservable<TRight> right, Func<TLeft, TRight, TResult> selector)
		{
			return Rx.Zip(left, right, selector);
		}

		public static IObservable<T> Skip<T>(this IObservable<T> source, int count)
		{
			return Rx.Skip(source, count);
		}

		public static IObservable<T> TakeUntil<T, TOther>(this IObservable<T> source, IObservable<TOther> other)
		{
			return Rx.TakeUntil(source, other);
		}
	}
}
