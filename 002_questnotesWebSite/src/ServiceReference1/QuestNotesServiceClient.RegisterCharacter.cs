namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Explicit interface member hidden from IntelliSense. It can only be reached through an
        /// IQuestNotesService reference and forwards straight to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterCharacter(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterCharacter(characterSerialized, playerCharacterSerialized, skillIds, userId, password, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndRegisterCharacter(System.IAsyncResult result) {
            // Must be given the IAsyncResult from the matching BeginRegisterCharacter call. Faults
            // returned by the service are thrown here.
            base.Channel.EndRegisterCharacter(result);
        }
    }
}
