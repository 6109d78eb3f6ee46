using torneTec.BusNavigator.Automation.Internal;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// The Experimental Messages Service interface.
    /// </summary>
    /// <remarks>
    /// The <c>IExperimentalMessagesService</c> interface provides the experimental messages services functionality. 
    /// It retrieves information about the experimental message within a <see cref="IBnCommunicationMatrix"/> and contains some methods to modify 
    /// the data properties.
    /// </remarks>
    [ComVisible(false)]
    [Description("IExperimentalMessagesService interface")]
    public interface IExperimentalMessagesService
    {
        /// <summary>
        /// Adds a logging source file to the file system provider.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix on which the file should be added.</param>
        /// <param name="originalPath">The original path of the file to add.</param>
        /// <param name="targetpath">The path of the copied file on the target.</param>
        /// <returns><see langword="true"/> if the file was successfully copied else <see langword="false"/>.</returns>
        bool AddSourceFile(IBnCommunicationMatrix communicatonMatrix, string originalPath, out string targetpath);

        /// <summary>
        /// Removes a file from the file system provider.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix on which the file should be removed.</param>
        /// <param name="path">The path of the file to remove.</param>
        /// <returns><see langword="true"/> if the file was successfully removed else <see langword="false"/>.</returns>
        bool RemoveSourceFile(IBnCommunicationMatrix communicatonMatrix, string path);


        /// <summary>
        /// Notifies the service about an added UDBB.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix containing the UDDB</param>
        /// <returns><see langword="true"/> if the file was successfully added else <see langword="false"/>.</returns>
        bool AddUDBB(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Internal method to notify the service about an added UDBB.
        /// This method adds the UDBB without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.AddUDBB(IBnCommunicationMatrix)"/> after the successful add operation.
        /// </summary>
        /// <param name="communicatonMatrix"></param>
        /// <returns></returns>
        bool AddUDBBInternal(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Notifies the service about a removed UDBB.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix containing the UDDB</param>
        /// <returns><see langword="true"/> if the file was successfully removed else <see langword="false"/>.</returns>
        bool RemoveUDBB(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Internal method to notify the service about a removed UDBB.
        /// This method removes the UDBB without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.RemoveUDBB(IBnCommunicationMatrix)"/> after the successful remove operation.
        /// </summary>
        /// <param name="communicatonMatrix"></param>
        /// <returns></returns>
        bool RemoveUDBBInternal(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Notifies the service about an activated UDBB.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix containing the UDDB</param>
        /// <returns><see langword="true"/> if the file was successfully activated else <see langword="false"/>.</returns>
        bool ActivateUDBB(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Internal method to notify the service about an activated UDBB.
        /// This method activates the UDBB without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.ActivateUDBB(IBnCommunicationMatrix)"/> after the successful activate operation.
        /// </summary>
        /// <param name="communicatonMatrix"></param>
        /// <returns></returns>
        bool ActivateUDBBInternal(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Notifies the service about a deactivated UDBB.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix containing the UDDB</param>
        /// <returns><see langword="true"/> if the file was successfully deactivated else <see langword="false"/>.</returns>
        bool DeActivateUDBB(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Internal method to notify the service about a deactivated UDBB.
        /// This method deactivates the UDBB without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.DeActivateUDBB(IBnCommunicationMatrix)"/> after the successful deactivate operation.
        /// </summary>
        /// <param name="communicatonMatrix"></param>
        /// <returns></returns>
        bool DeActivateUDBBInternal(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Notifies the service about an added free raw message.
        /// </summary>
        /// <param name="message">The message to add.</param>
        /// <returns><see langword="true"/> if the message was successfully added else <see langword="false"/>.</returns>
        bool AddMessage(IBnMessage message);

        /// <summary>
        /// Internal method to notify the service about an added free raw message.
        /// This method adds the message without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.AddMessage(IBnMessage)"/> after the successful add operation.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        bool AddMessageInternal(IBnMessage message);

        /// <summary>
        /// Notifies the service about a removed free raw message.
        /// </summary>
        /// <param name="message">The message to remove.</param>
        /// <returns><see langword="true"/> if the message was successfully removed else <see langword="false"/>.</returns>
        bool RemoveMessage(IBnMessage message);

        /// <summary>
        /// Internal method to notify the service about a removed free raw message.
        /// This method removes the message without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.RemoveMessage(IBnMessage)"/> after the successful remove operation.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        bool RemoveMessageInternal(IBnMessage message);

        /// <summary>
        /// Notifies the service about an update on a free raw message.
        /// </summary>
        /// <param name="message">The updated message.</param>
        /// <returns><see langword="true"/> if the message was successfully updated else <see langword="false"/>.</returns>
        bool UpdateMessage(IBnMessage message);
        /// <summary>
        /// Notifies the service about an activated free raw message.
        /// </summary>
        /// <param name="message">The message to activate.</param>
        /// <returns><see langword="true"/> if the message was successfully activated else <see langword="false"/>.</returns>
        bool ActivateMessage(IBnMessage message);

        /// <summary>
        /// Internal method to notify the service about an activated free raw message.
        /// This method activates the message without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.ActivateMessage(IBnMessage)"/> after the successful activate operation.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        bool ActivateMessageInternal(IBnMessage message);

        /// <summary>
        /// Notifies the service about a deactivated free raw message.
        /// </summary>
        /// <param name="message">The message to deactivate.</param>
        /// <returns><see langword="true"/> if the message was successfully deactivated else <see langword="false"/>.</returns>
        bool DeActivateMessage(IBnMessage message);

        /// <summary>
        /// Internal method to notify the service about a deactivated free raw message.
        /// This method deactivates the message without propagating the file.
        /// Used by <see cref="IExperimentalMessagesService.DeActivateMessage(IBnMessage)"/> after the successful deactivate operation.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        bool DeActivateMessageInternal(IBnMessage message);
        
        /// <summary>
        /// Writes a value to variable.
        /// </summary>
        /// <param name="valueToWrite">The value to write.</param>
        /// <param name="trcPath">The trc path of the variable.</param>
        /// <returns></returns>
        bool WriteValueToVariable(object valueToWrite, string trcPath);

        /// <summary>
        /// Reads a value from variable.
        /// </summary>
        /// <param name="trcPath">The trc path of the variable.</param>
        /// <param name="valueToWrite">The read value.</param>
        /// <returns></returns>
        bool ReadValueFromVariable(string trcPath, out object valueToWrite);

        /// <summary>
        /// Indicates whether a given Communication Matrix has experimental messages.
        /// </summary>
        /// <param name="communicatonMatrix">The Communication Matrix to test.</param>
        /// <returns><see langword="true"/> when the Communication Matrix has experimental messages else <see langword="false"/>.</returns>
        bool AreExperimentalMessagesAvailable(IBnCommunicationMatrix communicatonMatrix);

        /// <summary>
        /// Resets the Id's of the free raw messages.
        /// </summary>
        /// <param name="communicatonMatrix"></param>
        /// <returns></returns>
        bool ResetFreeRawMessages(IBnCommunicationMatrix communicatonMatrix);
    }
}
