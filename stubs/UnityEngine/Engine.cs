// Stand-in for Unity's player loop, the one class of the engine stand-in that Unity has not: Step
// advances Time, calls Start once on each component not yet started, runs each Invoke whose time
// has come, then calls Update on every started component. A component created during a step starts
// on the next one. Physics and rendering are not rebuilt.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private static List<MonoBehaviour> _waiting = new List<MonoBehaviour>();
		private static List<MonoBehaviour> _running = new List<MonoBehaviour>();
		private static List<(float time, MonoBehaviour behaviour, string methodName)> _invokes = new List<(float, MonoBehaviour, string)>();

		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			MonoBehaviour[] starting = _waiting.ToArray();
			_waiting.Clear();
			foreach (MonoBehaviour b in starting)
			{
				_running.Add(b);
				Call(b, "Start");
			}

			// Due once its time is reached, give or take the rounding of float steps.
			var due = _invokes.Where(i => i.time <= Time.time + 1e-5f).OrderBy(i => i.time).ToArray();
			foreach (var i in due)
			{
				_invokes.Remove(i);
				Call(i.behaviour, i.methodName);
			}

			foreach (MonoBehaviour b in _running.ToArray()) Call(b, "Update");
		}

		/// <summary>
		/// Forgets every component and pending Invoke and sets the clock back to 0, as a new scene.
		/// </summary>
		public static void Reset()
		{
			_waiting.Clear();
			_running.Clear();
			_invokes.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			_waiting.Add(behaviour);
		}

		internal static void Schedule(MonoBehaviour behaviour, string methodName, float time)
		{
			_invokes.Add((time, behaviour, methodName));
		}

		/// <summary>
		/// Calls the named method, public or private, when the component's class or a base class has
		/// one with as many parameters as given.
		/// </summary>
		internal static void Call(object target, string methodName, params object[] args)
		{
			for (System.Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
				if (m != null)
				{
					m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
			}
		}
	}
}
