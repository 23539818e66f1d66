using System;
using System.Collections.Generic;

// The managed module-loading classes that LyncClientNative and GeometryKernelBridge throw and register through: one source, compiled into both parts.
namespace ModuleLoading
{
	internal class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public readonly Exception NestedException;

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	// runs the modules' unload handlers, newest first, when the domain unloads or the process exits
	internal class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
			AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (handlers)
			{
				while (handlers.Count > 0)
				{
					handlers.Pop()(source, arguments);
				}
			}
		}
	}
}
