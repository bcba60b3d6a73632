/*
 * Exposes the client's completion notifications for board, scenario, user, character and round
 * operations as public events. Each event keeps its handlers in a delegate field whose name is the
 * event name starting with a lower-case letter, and its add and remove accessors only combine a
 * handler into that field or remove it from it. Most events use AsyncCompletedEventArgs, which
 * carries error, cancellation and user-state information. A few use a dedicated args type, such as
 * the board-variable, round-data, scenario-creation and character-list events.
 */
namespace questnotesWebSite.ServiceReference1 {
    
    public partial class QuestNotesServiceClient {
        
        /// <summary>
        /// Adding combines the handler onto the end of the field's invocation list. A handler added
        /// twice runs twice on each raise, and one removal detaches only one of its copies.
        /// </summary>
        public event System.EventHandler<SetBoardVariableCompletedEventArgs> SetBoardVariableCompleted {
            add { this.setBoardVariableCompleted += value; }
            remove { this.setBoardVariableCompleted -= value; }
        }
        
        /// <summary>
        /// Uses a dedicated args type instead of the AsyncCompletedEventArgs shared by most of the
        /// events below.
        /// </summary>
        public event System.EventHandler<GetBoardVariableCompletedEventArgs> GetBoardVariableCompleted {
            add { this.getBoardVariableCompleted += value; }
            remove { this.getBoardVariableCompleted -= value; }
        }
        
        public event System.EventHandler<SetGlobalVariableCompletedEventArgs> SetGlobalVariableCompleted {
            add { this.setGlobalVariableCompleted += value; }
            remove { this.setGlobalVariableCompleted -= value; }
        }
        
        /// <summary>
        /// Handlers here get only AsyncCompletedEventArgs. A failed update shows up through Error
        /// and a cancelled one through Cancelled, since no result object accompanies this event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardDataUpdateCompleted {
            add { this.boardDataUpdateCompleted += value; }
            remove { this.boardDataUpdateCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardDeleteCharacterCompleted {
            add { this.boardDeleteCharacterCompleted += value; }
            remove { this.boardDeleteCharacterCompleted -= value; }
        }
        
        /// <summary>
        /// The two character-creation events are kept apart, so a handler attached to one is not
        /// called when the other completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardCreateCharacterCompleted {
            add { this.boardCreateCharacterCompleted += value; }
            remove { this.boardCreateCharacterCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BoardCreateCharacterByBaseCharacterIdCompleted {
            add { this.boardCreateCharacterByBaseCharacterIdCompleted += value; }
            remove { this.boardCreateCharacterByBaseCharacterIdCompleted -= value; }
        }
        
        public event System.EventHandler<GetRoundDataCompletedEventArgs> GetRoundDataCompleted {
            add { this.getRoundDataCompleted += value; }
            remove { this.getRoundDataCompleted -= value; }
        }
        
        /// <summary>
        /// Removing a handler that was never added leaves the field unchanged. Removing the only
        /// remaining handler sets the field back to null.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadScenarioResrouceCompleted {
            add { this.uploadScenarioResrouceCompleted += value; }
            remove { this.uploadScenarioResrouceCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioResrouceCompleted {
            add { this.deleteScenarioResrouceCompleted += value; }
            remove { this.deleteScenarioResrouceCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateScenarioCompleted {
            add { this.updateScenarioCompleted += value; }
            remove { this.updateScenarioCompleted -= value; }
        }
        
        /// <summary>
        /// Scenario creation is the only scenario event here with its own args type; the update,
        /// upload, resource-delete and delete events all use AsyncCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<CreateScenarioCompletedEventArgs> CreateScenarioCompleted {
            add { this.createScenarioCompleted += value; }
            remove { this.createScenarioCompleted -= value; }
        }
        
        /// <summary>
        /// Passing a null handler to add or remove leaves the field as it was, because delegate
        /// combine and remove ignore a null operand.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUserCompleted {
            add { this.deleteUserCompleted += value; }
            remove { this.deleteUserCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateUserCompleted {
            add { this.updateUserCompleted += value; }
            remove { this.updateUserCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioCompleted {
            add { this.deleteScenarioCompleted += value; }
            remove { this.deleteScenarioCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeVisibleDataCompleted {
            add { this.changeVisibleDataCompleted += value; }
            remove { this.changeVisibleDataCompleted -= value; }
        }
        
        /// <summary>
        /// Like the other user events, registration reports completion only through error,
        /// cancellation and user state.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RegisterUserCompleted {
            add { this.registerUserCompleted += value; }
            remove { this.registerUserCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInviteCompleted {
            add { this.characterInviteCompleted += value; }
            remove { this.characterInviteCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterCheckCompleted {
            add { this.characterCheckCompleted += value; }
            remove { this.characterCheckCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterDropCheckCompleted {
            add { this.characterDropCheckCompleted += value; }
            remove { this.characterDropCheckCompleted -= value; }
        }
        
        /// <summary>
        /// The character list is delivered through GetBoardCharacterListCompletedEventArgs rather
        /// than the plain AsyncCompletedEventArgs used by the character invite and check events
        /// above.
        /// </summary>
        public event System.EventHandler<GetBoardCharacterListCompletedEventArgs> GetBoardCharacterListCompleted {
            add { this.getBoardCharacterListCompleted += value; }
            remove { this.getBoardCharacterListCompleted -= value; }
        }
        
        /// <summary>
        /// Follows the same pattern as every event above: the accessors touch only this event's own
        /// field, so subscribing here never affects another event's handlers.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GoNextRoundCompleted {
            add { this.goNextRoundCompleted += value; }
            remove { this.goNextRoundCompleted -= value; }
        }
    }
}
