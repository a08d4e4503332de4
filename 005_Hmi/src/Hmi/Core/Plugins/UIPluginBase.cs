using HMI.Model.Modules.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;


using HMI.Core.Utils;
using GmaReferences = HMI.Core.Utils.Consts.Gma;

namespace HMI.Core.Plugins
{
	/// <summary>
	/// Base class for a UI plugin.
	/// </summary>
	public abstract class UIPluginBase : PluginBase, IUIPlugin
	{
		private bool m_isLocked;

		#region IUIPlugin implementation

		/// <summary>
		/// Gets the view for plugin.
		/// </summary>
		public abstract IPluginView PluginView { get; }


		
	

		/// <summary>
		/// Initializes the specified plugin in an other context.
		/// </summary>
		/// <param name="pluginContext">Context.</param>
		/// <param name="otherContext">Context.</param>
		public override bool InitializeInDifferentContext(IContext pluginContext, IContext otherContext)
		{
			// Stores the plugin context before OnInitialize runs, so derived initialization can
			// use it; the other context is not used here.
			this.Context = pluginContext;
			// A failed OnInitialize returns false, and the context assigned above stays set.
			if (!OnInitialize()) { return false; }
			return true;
		}


		/// <summary>
		/// Performs plugin startup actions.
		/// </summary>
		public override void Start()
		{
			// Startup only forwards to OnStarting; the base adds no further startup work.
			OnStarting();
		}



		/// <summary>
		/// Gets the assembly stream resources.
		/// </summary>
		/// <returns>The assembly stream resources.</returns>
		/// <param name="assemblyName">Assembly name.</param>
		protected List<Stream> GetAssemblyStreamResources(string assemblyName)
		{
			// Passes this plugin's Logger so the resolver can report problems while loading
			// resources.
			return AssemblyResourcesResolver.GetAssemblyStreamResources(assemblyName, Logger);
		}

	
	

		#endregion IUIPlugin implementation

		/// <summary>
		/// Determines whether this instance is locked.
		/// </summary>
		/// <returns><c>true</c> if this instance is locked; otherwise, <c>false</c>.</returns>
		public virtual bool IsLocked
		{
			get { return m_isLocked; }
			set { m_isLocked = value; }
		}

		/// <summary>
		/// Determines whether the name of the current process contains the HyP marker.
		/// </summary>
		/// <returns></returns>
		private bool WasProcessRigMeInHyp()
		{
			// Compares against the current process name only; the match is case-sensitive and
			// finds the marker anywhere in the name.
			return Process.GetCurrentProcess().ProcessName.Contains(GmaReferences.HyP);
		}

		/// <summary>
		/// Called when [initialize].
		/// </summary>
		/// <returns></returns>
		protected abstract override bool OnInitialize();

		/// <summary>
		/// Raises the language changed event.
		/// Implement in derived class, to resolve new culture-dependent texts.
		/// </summary>
		protected abstract override void OnLanguageChanged();
	}
}
