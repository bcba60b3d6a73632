namespace questnotesWebSite.ServiceReference1 {
    
    public partial class QuestNotesServiceClient {
        
        /// <summary>
        /// Each completion event forwards add and remove to a private delegate field in this class,
        /// so subscribers are stored in that field and not in the event itself. Removing a handler
        /// that was never added leaves the field unchanged.
        /// </summary>
        public event System.EventHandler<SetBoardVariableCompletedEventArgs> SetBoardVariableCompleted {
            add { this.axc += value; }
            remove { this.axc -= value; }
        }
        
        /// <summary>
        /// GetBoardVariableCompleted and SetBoardVariableCompleted have separate fields and
        /// separate args types. A handler for one is never raised for the other.
        /// </summary>
        public event System.EventHandler<GetBoardVariableCompletedEventArgs> GetBoardVariableCompleted {
            add { this.axd += value; }
            remove { this.axd -= value; }
        }
        
        public event System.EventHandler<SetGlobalVariableCompletedEventArgs> SetGlobalVariableCompleted {
            add { this.axe += value; }
            remove { this.axe -= value; }
        }
        
        /// <summary>
        /// Calls that return no result use the plain AsyncCompletedEventArgs, so handlers can read
        /// only Error, Cancelled and UserState. Calls with a result use a typed args class instead.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardDataUpdateCompleted {
            add { this.axf += value; }
            remove { this.axf -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardDeleteCharacterCompleted {
            add { this.axg += value; }
            remove { this.axg -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardCreateCharacterCompleted {
            add { this.axh += value; }
            remove { this.axh -= value; }
        }
        
        /// <summary>
        /// This event has its own backing field, separate from BoardCreateCharacterCompleted. A
        /// handler attached to one is not raised for the other.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardCreateCharacterByBaseCharacterIdCompleted {
            add { this.axi += value; }
            remove { this.axi -= value; }
        }
        
        public event System.EventHandler<GetRoundDataCompletedEventArgs> GetRoundDataCompleted {
            add { this.axj += value; }
            remove { this.axj -= value; }
        }
        
        /// <summary>
        /// The event name keeps the spelling "Resrouce" as written. Renaming it breaks every
        /// subscriber that refers to it by this name.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadScenarioResrouceCompleted {
            add { this.axk += value; }
            remove { this.axk -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioResrouceCompleted {
            add { this.axl += value; }
            remove { this.axl -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateScenarioCompleted {
            add { this.axm += value; }
            remove { this.axm -= value; }
        }
        
        /// <summary>
        /// CreateScenarioCompleted uses a typed args class, unlike UpdateScenarioCompleted and
        /// DeleteScenarioCompleted. Handlers that need the call's result must subscribe here.
        /// </summary>
        public event System.EventHandler<CreateScenarioCompletedEventArgs> CreateScenarioCompleted {
            add { this.axn += value; }
            remove { this.axn -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUserCompleted {
            add { this.axo += value; }
            remove { this.axo -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateUserCompleted {
            add { this.axp += value; }
            remove { this.axp -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioCompleted {
            add { this.axq += value; }
            remove { this.axq -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeVisibleDataCompleted {
            add { this.axr += value; }
            remove { this.axr -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RegisterUserCompleted {
            add { this.axs += value; }
            remove { this.axs -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInviteCompleted {
            add { this.axt += value; }
            remove { this.axt -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterCheckCompleted {
            add { this.axu += value; }
            remove { this.axu -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterDropCheckCompleted {
            add { this.axv += value; }
            remove { this.axv -= value; }
        }
        
        /// <summary>
        /// Handlers receive GetBoardCharacterListCompletedEventArgs, which carries the character
        /// list returned by the call.
        /// </summary>
        public event System.EventHandler<GetBoardCharacterListCompletedEventArgs> GetBoardCharacterListCompleted {
            add { this.axw += value; }
            remove { this.axw -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GoNextRoundCompleted {
            add { this.axx += value; }
            remove { this.axx -= value; }
        }
    }
}
