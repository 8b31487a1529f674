using System;

namespace Talvolia.Belmevel.Net
{
    /// <summary>
    /// Defines an interface that can be implemented as a class
    /// by a developer, allowing the instantiation of that class
    /// to provide methods that may be called to detect  network and
    /// Internet connectivity.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// Typically, the <c>DetectConnection()</c> parameterless method 
    /// should be used when calling on the behavior/functionality defined
    /// by this object as that version of the method makes a call to the
    /// alternative version of <c>DetectConnection()</c> using the URI
    /// that is the result of a call to <c>DetectionUri</c>.
    /// </para>
    /// <para>
    /// To accommodate this behavior, it is suggested that the 
    /// <c>DetectionUri</c> property have a <c>Get</c> accessor defined
    /// as the instantiating code cannot be relied upon to provide a legitimate
    /// URI for this purpose.
    /// </para>
    /// </remarks>
    public interface IConnectionDetector
    {
        /// <summary>
        /// A parameterless method that will cause the caller to
        /// check the connection to the network and possibly the Internet
        /// and return a <i>bool</i> value indicating whether or not connectivity
        /// was detected or not.
        /// </summary>
        ///
        /// <returns>
        /// A <i>bool</i> value indicating whether or not network/Internet connectivity
        /// was detected or not.
        /// </returns>
        bool DetectConnection();

        /// <summary>
        /// Property that can be used to configure/get an URI that can be
        /// used as a resource to point to when trying to detect network and 
        /// Internet connectivity.
        /// </summary>
        Uri DetectionUri { get; set; }

        /// <summary>
        /// Alternative connection detection method that allows the caller
        /// to define and Uniform Resource Identifier for the sourse that the
        /// connection detector object can attempt to reach to determine
        /// network/Internet connectivity. Instead of setting and maintaining the
        /// Uri in the DetectionUri property, a user might specify an Uri in this
        /// fashion.
        /// </summary>
        /// <param name="targetUri">An Uri to be used in the process that determines
        /// whether or not there is a connection detected or not.</param>
        /// <returns>A <i>bool</i> value indicating whether or not network/Internet connectivity
        /// was detected or not.</returns>
        bool DetectConnection(Uri targetUri);
    }
}
