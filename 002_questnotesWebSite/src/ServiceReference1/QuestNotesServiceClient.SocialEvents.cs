namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Each backing field holds the combined invocation list for one completion event, or null
        /// when nobody is subscribed. The event accessors below only ever replace it through
        /// Interlocked.CompareExchange. A plain assignment anywhere else would bypass that and
        /// could silently drop a handler another thread is adding.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendMessageCompleted;
        
        private System.EventHandler<CreateFavoriteCompletedEventArgs> createFavoriteCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteFavoriteCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterKickCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterDealShopCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addScenarioTagCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteScenarioTagCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteFriendCompleted;
        
        private System.EventHandler<AddBlockDataCompletedEventArgs> addBlockDataCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removeBlockDataCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sayDiceCompleted;
        
        private System.EventHandler<CreateRoomCompletedEventArgs> createRoomCompleted;
        
        private System.EventHandler<CharacterJoinRoomCompletedEventArgs> characterJoinRoomCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterLeaveRoomCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterChangeRoomStatusCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterActionCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterSetHomePointCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterReturnHomePointCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterReturnQuestEnterBoardCompleted;
        
        private System.EventHandler<CharacterJoinCompletedEventArgs> characterJoinCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterMoveCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> reviewScenarioCompleted;
        
        /// <summary>
        /// Subscribing the same handler twice adds it twice, so it runs twice per completion.
        /// Unsubscribing a handler that was never added is a no-op rather than an error.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendMessageCompleted {
            add {
                // The field is read once into a local so that the Combine and the compare use the
                // same snapshot. Each retry refreshes this local from the value CompareExchange
                // returned, not by reading the field again.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.sendMessageCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    // Delegate.Combine never changes dele; it builds a new immutable invocation
                    // list. That is why a failed exchange can simply retry: no shared state was
                    // touched. When dele is null (no subscribers yet), Combine returns value
                    // itself. When value is null, it returns dele, and the exchange succeeds
                    // without any visible change.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    // CompareExchange writes latestDele only if the field still holds the snapshot
                    // in dele, and returns whatever the field held. If another thread changed the
                    // field in between, the returned value differs from dele, nothing is written,
                    // and the loop retries with that newer list. Without this check, two threads
                    // subscribing at once could each install a list missing the other's handler.
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.sendMessageCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                // Removal uses the same snapshot and retry loop as add, so a concurrent add and
                // remove cannot undo each other.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.sendMessageCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    // Delegate.Remove drops only the last occurrence of value from the list. A
                    // handler added twice therefore needs two removals. If value is not in the
                    // list, or is null, Remove returns dele unchanged, and the exchange writes
                    // back the same reference. Removing the only handler yields null, which puts
                    // the field back in its empty state.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.sendMessageCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// This event carries CreateFavoriteCompletedEventArgs rather than the plain
        /// AsyncCompletedEventArgs. The backing field's type must match exactly, or the cast after
        /// Combine and Remove fails at run time.
        /// </summary>
        public event System.EventHandler<CreateFavoriteCompletedEventArgs> CreateFavoriteCompleted {
            add {
                System.EventHandler<CreateFavoriteCompletedEventArgs> inverseDele = this.createFavoriteCompleted;
                System.EventHandler<CreateFavoriteCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CreateFavoriteCompletedEventArgs> latestDele = ((System.EventHandler<CreateFavoriteCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    // The ref must name this event's own field. Pointing it at another event's
                    // field would move handlers between events while the loop still reported
                    // success.
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.createFavoriteCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<CreateFavoriteCompletedEventArgs> inverseDele = this.createFavoriteCompleted;
                System.EventHandler<CreateFavoriteCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CreateFavoriteCompletedEventArgs> latestDele = ((System.EventHandler<CreateFavoriteCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.createFavoriteCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same lock-free accessors as SendMessageCompleted; only the backing field differs.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFavoriteCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteFavoriteCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteFavoriteCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteFavoriteCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteFavoriteCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. The loop usually finishes in one pass; it spins again
        /// only while other threads keep changing this field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterKickCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterKickCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterKickCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterKickCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterKickCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern. Handlers stay attached until they are removed, so this client keeps every
        /// subscriber reachable for as long as the client itself lives.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterDealShopCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterDealShopCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterDealShopCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterDealShopCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterDealShopCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern as the events above, on the add-scenario-tag field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddScenarioTagCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.addScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.addScenarioTagCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.addScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.addScenarioTagCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern as the events above, on the delete-scenario-tag field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioTagCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteScenarioTagCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteScenarioTagCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern as the events above, on the delete-friend field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFriendCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteFriendCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteFriendCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.deleteFriendCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.deleteFriendCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Carries AddBlockDataCompletedEventArgs. The field, the local variables and the casts all
        /// use that type so the compare-and-swap stays well typed.
        /// </summary>
        public event System.EventHandler<AddBlockDataCompletedEventArgs> AddBlockDataCompleted {
            add {
                System.EventHandler<AddBlockDataCompletedEventArgs> inverseDele = this.addBlockDataCompleted;
                System.EventHandler<AddBlockDataCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<AddBlockDataCompletedEventArgs> latestDele = ((System.EventHandler<AddBlockDataCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.addBlockDataCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<AddBlockDataCompletedEventArgs> inverseDele = this.addBlockDataCompleted;
                System.EventHandler<AddBlockDataCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<AddBlockDataCompletedEventArgs> latestDele = ((System.EventHandler<AddBlockDataCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.addBlockDataCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern with AsyncCompletedEventArgs. Add and remove must both target
        /// removeBlockDataCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveBlockDataCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.removeBlockDataCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.removeBlockDataCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.removeBlockDataCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.removeBlockDataCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern. Several dice-roll subscribers can attach concurrently without losing one
        /// another.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SayDiceCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.sayDiceCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.sayDiceCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.sayDiceCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.sayDiceCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Carries CreateRoomCompletedEventArgs. The cast after Combine succeeds only because both
        /// inputs share that delegate type.
        /// </summary>
        public event System.EventHandler<CreateRoomCompletedEventArgs> CreateRoomCompleted {
            add {
                System.EventHandler<CreateRoomCompletedEventArgs> inverseDele = this.createRoomCompleted;
                System.EventHandler<CreateRoomCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CreateRoomCompletedEventArgs> latestDele = ((System.EventHandler<CreateRoomCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.createRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<CreateRoomCompletedEventArgs> inverseDele = this.createRoomCompleted;
                System.EventHandler<CreateRoomCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CreateRoomCompletedEventArgs> latestDele = ((System.EventHandler<CreateRoomCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.createRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Carries CharacterJoinRoomCompletedEventArgs, with the same retry loop as the other
        /// events.
        /// </summary>
        public event System.EventHandler<CharacterJoinRoomCompletedEventArgs> CharacterJoinRoomCompleted {
            add {
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> inverseDele = this.characterJoinRoomCompleted;
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CharacterJoinRoomCompletedEventArgs> latestDele = ((System.EventHandler<CharacterJoinRoomCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterJoinRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> inverseDele = this.characterJoinRoomCompleted;
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CharacterJoinRoomCompletedEventArgs> latestDele = ((System.EventHandler<CharacterJoinRoomCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterJoinRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern. Removing the last handler sets the field to null, which is its empty
        /// state.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterLeaveRoomCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterLeaveRoomCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterLeaveRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterLeaveRoomCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterLeaveRoomCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the change-room-status field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterChangeRoomStatusCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterChangeRoomStatusCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterChangeRoomStatusCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterChangeRoomStatusCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterChangeRoomStatusCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the character-action field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterActionCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterActionCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterActionCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterActionCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterActionCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the set-home-point field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterSetHomePointCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterSetHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterSetHomePointCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterSetHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterSetHomePointCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the return-home-point field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterReturnHomePointCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterReturnHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterReturnHomePointCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterReturnHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterReturnHomePointCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the return-quest-enter-board field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterReturnQuestEnterBoardCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterReturnQuestEnterBoardCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterReturnQuestEnterBoardCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterReturnQuestEnterBoardCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterReturnQuestEnterBoardCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Carries CharacterJoinCompletedEventArgs. This is a separate event and field from
        /// CharacterJoinRoomCompleted, so handlers on one never see the other's completions.
        /// </summary>
        public event System.EventHandler<CharacterJoinCompletedEventArgs> CharacterJoinCompleted {
            add {
                System.EventHandler<CharacterJoinCompletedEventArgs> inverseDele = this.characterJoinCompleted;
                System.EventHandler<CharacterJoinCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CharacterJoinCompletedEventArgs> latestDele = ((System.EventHandler<CharacterJoinCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterJoinCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<CharacterJoinCompletedEventArgs> inverseDele = this.characterJoinCompleted;
                System.EventHandler<CharacterJoinCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<CharacterJoinCompletedEventArgs> latestDele = ((System.EventHandler<CharacterJoinCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterJoinCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the character-move field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterMoveCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterMoveCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterMoveCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.characterMoveCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.characterMoveCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
        
        /// <summary>
        /// Same pattern, on the review-scenario field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReviewScenarioCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.reviewScenarioCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.reviewScenarioCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseDele = this.reviewScenarioCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> dele;
                do {
                    dele = inverseDele;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> latestDele = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(dele, value)));
                    inverseDele = System.Threading.Interlocked.CompareExchange(ref this.reviewScenarioCompleted, latestDele, dele);
                } while (((object)inverseDele != (object)dele));
            }
        }
    }
}
