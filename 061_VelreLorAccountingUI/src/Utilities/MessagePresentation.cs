/*
 * Implements IMessagePresentation with a Yes/No question box. It returns true only when the user
 * picks Yes.
 */
using System.Windows;
using VelreLor.AcctgInfrastructure.Interfaces;

namespace VelreLor.AccountingUI.Utilities
{
    internal class MessagePresentation : IMessagePresentation
    {
        public bool AskQuestion(string questionText)
        {
            var result = MessageBox.Show(questionText, "Sage Exchange",
                                         MessageBoxButton.YesNo, MessageBoxImage.Question);
            return (result == MessageBoxResult.Yes);
        }
    }
}
