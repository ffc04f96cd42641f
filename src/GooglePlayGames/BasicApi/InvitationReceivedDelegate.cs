namespace GooglePlayGames.BasicApi
{
    namespace Multiplayer
    {
        /// <summary>
        /// Invitation received delegate.  This delegate is called whenever
        /// an invitation arrives. 
        /// </summary>
        public delegate void InvitationReceivedDelegate(
                Invitation invitation,
                bool shouldAutoAccept);
    }

}
