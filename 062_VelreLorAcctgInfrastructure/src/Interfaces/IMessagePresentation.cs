namespace VelreLor.AcctgInfrastructure.Interfaces
{
    /// <summary>
    /// This interface is implemented by any application that calls any methods with message text that is presented to the user. 
    /// </summary>
    public interface IMessagePresentation
    {
        /// <summary>
        /// Process a question through given default controls and return the users answer as a yes/no.<br />
        /// These questions are typically added awareness questions using message text that originated in
        /// a dll where message text including custom text can be presented to the user.<br />
        /// </summary>
        /// <param name="questionText">Text to present to the user as a question</param>
        /// <returns>The yes or no value that is returned by the question dialogs implemented in the recieving project.</returns>
        bool AskQuestion(string questionText);
    }
}
