using System;

namespace Obrotro.Dmc.Hdx
{
	/// <summary>
	/// The class to provide data for creating XAConnect session.
	/// </summary>
	public class XAMachineDetails
	{
		/// <summary>
		/// Gets or sets the name of the machine.
		/// </summary>
		/// <value> The name of the machine. </value>
		/// <remarks>
		/// The machine name should be a fully qualified domain name that will be used to create the binding URI.
		/// </remarks>
		public string Fqdn { get; set; }

		/// <summary>
		/// Gets or sets the OS version of the machine.
		/// </summary>
		/// <value> The OS version of the machine. </value>
		public Version OSVersion { get; set; }
	}
}
