/*
 * Supported UI languages, each with its culture name in a Description attribute.
 */
using System.ComponentModel;
namespace CALDEREN.Enums
{
    public enum AvaliableLocalizations
    {
		[Description("en-US")]
        English=0,

		[Description("de-DE")]
        Deutsch = 1,
    }
}
