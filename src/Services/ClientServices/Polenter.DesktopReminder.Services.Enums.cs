/*
 * Defines the sound choices and task view modes that the service contracts use.
 */
namespace Polenter.DesktopReminder.Services
{
   public enum SoundPolicy
   {
      SingleSound,
      AlarmSound,
      BeQuiet
   }

   public enum TaskViewState
   {
      Standard,
      Daily,
      Weekly,
      Monthly
   }
}
