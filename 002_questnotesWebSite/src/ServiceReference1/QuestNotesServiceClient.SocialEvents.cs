/*
 * Keeps one list of handlers for each of the duplex service client's 22 completion events and lets
 * any thread add or remove handlers without taking a lock. Each public event is backed by a
 * private delegate field of the same argument type. Its add and remove accessors run the same
 * optimistic loop: read the field, build a new list with Delegate.Combine or Delegate.Remove, then
 * publish it with Interlocked.CompareExchange only if the field still holds the list that was
 * read. A null field means the event has no handlers. Each accessor pair touches only its own
 * field, so the order of calls across different events does not matter.
 */
namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Backing store for SendMessageCompleted. Like every field here it starts out null,
        /// meaning no subscribers. The accessors below only ever replace it as a whole and never
        /// change it in place, because delegate invocation lists are immutable. A reader that
        /// copies the field therefore holds a list that later add or remove calls cannot alter.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendMessageCompleted;
        
        /// <summary>
        /// This field and the ones for AddBlockData, CreateRoom, CharacterJoinRoom and
        /// CharacterJoin are typed with their own argument classes. The other seventeen use
        /// AsyncCompletedEventArgs. Handlers for these five events must accept the specific type
        /// their field declares.
        /// </summary>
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
        /// Custom add and remove accessors take the place of the ones the compiler would generate
        /// for a field-like event. Both run a compare-and-swap loop, so += and -= called from
        /// several threads at once leave every handler either in the list or out of it, never
        /// dropped by a race.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendMessageCompleted {
            add {
                // The field is read once, before the loop. Later passes reuse the value
                // CompareExchange returned instead of reading the field again, because that return
                // value already is the field's latest content.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.sendMessageCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    // previous is the snapshot the new list is built from. It is also the exact
                    // reference CompareExchange must still find in the field before it will write.
                    previous = current;
                    // Delegate.Combine never changes previous; it builds a new immutable invocation
                    // list. That is why a failed exchange can simply retry: no shared state was
                    // touched. When previous is null (no subscribers yet), Combine returns value
                    // itself. When value is null, it returns previous, and the exchange succeeds
                    // without any visible change.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // CompareExchange writes combined only if the field still holds the snapshot
                    // in previous, and returns whatever the field held. If another thread changed the
                    // field in between, the returned value differs from previous, nothing is written,
                    // and the loop retries with that newer list. Without this check, two threads
                    // subscribing at once could each install a list missing the other's handler.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sendMessageCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            // Worked trace: the field holds [A, B, A] and value is A. Remove gives [A, B], and if
            // no other thread intervened, CompareExchange stores it. A second -= A gives [B]. A
            // third finds no A and leaves [B] as it is.
            remove {
                // Reading the field without a lock costs at most an extra pass here. If the
                // snapshot is stale, CompareExchange rejects it and hands back the list actually
                // stored.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.sendMessageCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Delegate.Remove drops only the last occurrence of value from the list. A
                    // handler added twice therefore needs two removals. If value is not in the
                    // list, or is null, Remove returns previous unchanged, and the exchange writes
                    // back the same reference. Removing the only handler yields null, which puts
                    // the field back in its empty state.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // This is the same exchange as in add. If another thread subscribed or
                    // unsubscribed between the read and this call, nothing is written and Remove
                    // is applied again to the newer list, so the other thread's change survives.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sendMessageCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Trace with two threads: the field is null, thread 1 adds H1 and thread 2 adds H2, and
        /// both read null. Thread 2 exchanges first and stores H2. Thread 1's exchange finds H2
        /// instead of null, writes nothing and gets H2 back. Its second pass combines H2 with H1
        /// and stores [H2, H1]. The list order follows the order in which exchanges succeeded, not
        /// the order of the += calls.
        /// </summary>
        public event System.EventHandler<CreateFavoriteCompletedEventArgs> CreateFavoriteCompleted {
            add {
                System.EventHandler<CreateFavoriteCompletedEventArgs> current = this.createFavoriteCompleted;
                System.EventHandler<CreateFavoriteCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Combine appends value at the end, so previous [H2] and value H1 give [H2,
                    // H1]. If value is itself a multicast delegate, its whole invocation list is
                    // appended in its own order.
                    System.EventHandler<CreateFavoriteCompletedEventArgs> combined = ((System.EventHandler<CreateFavoriteCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.createFavoriteCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<CreateFavoriteCompletedEventArgs> current = this.createFavoriteCompleted;
                System.EventHandler<CreateFavoriteCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CreateFavoriteCompletedEventArgs> combined = ((System.EventHandler<CreateFavoriteCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The same loop shape serves every event in this class. The field named in the
                    // initial read and the field passed to CompareExchange must be the same one,
                    // or the loop would take its snapshot from one list and write to another.
                    current = System.Threading.Interlocked.CompareExchange(ref this.createFavoriteCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Adding the same handler twice puts it in the list twice, so it is invoked twice each
        /// time the list is invoked. Neither accessor checks for duplicates.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFavoriteCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteFavoriteCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The loop test that follows casts both sides to object so that it compares
                    // references. Delegate's own == compares invocation lists by content. Suppose
                    // another thread removed and re-added the only handler, producing a new list
                    // equal to previous. The exchange would then write nothing, yet == would
                    // report equality and end the loop, silently losing value.
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteFavoriteCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            // Removal matches by delegate equality, not identity. A new delegate made from the
            // same method on the same target object equals the stored one, so -= with that method
            // group removes the earlier subscription. A second lambda with the same body is a
            // different method and is not found.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteFavoriteCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteFavoriteCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// The retry loop has no bound. It ends on the first pass in which no other thread wrote
        /// this field between the snapshot and the exchange.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterKickCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterKickCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterKickCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterKickCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    // When value is multicast, Remove takes out the last place where value's whole
                    // invocation list appears as a contiguous run. Removing [A, B] from [A, B, C,
                    // A, B] leaves [A, B, C]. Removing [A, C] from [A, B, C] finds no such run and
                    // changes nothing.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterKickCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Contention on one event never makes another event's loop retry, since each accessor pair
        /// reads and exchanges only its own field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterDealShopCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterDealShopCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // combined is built before the exchange and dropped if the exchange fails. A
                    // pass that loses the race costs one discarded list allocation and nothing
                    // else, since no shared state was touched.
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterDealShopCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterDealShopCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterDealShopCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// AddScenarioTagCompleted and DeleteScenarioTagCompleted have separate fields. A handler
        /// added to one is not in the other's list, so code that needs both must subscribe to each.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddScenarioTagCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.addScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.addScenarioTagCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                // This snapshot is a plain field read. CompareExchange acts as a full memory fence
                // and returns the value really stored, so an out-of-date snapshot only leads to
                // one more pass.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.addScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.addScenarioTagCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Each -= here removes from this event's list only. A handler subscribed to
        /// AddScenarioTagCompleted stays there even if the same delegate is removed from this
        /// event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioTagCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteScenarioTagCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteScenarioTagCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteScenarioTagCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFriendCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteFriendCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteFriendCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            // Worked removal race: the field holds [A, B]; thread 1 removes A and thread 2 removes
            // B, both from the snapshot [A, B]. Thread 1 stores [B] first. Thread 2 has built [A],
            // but its exchange finds [B], writes nothing and retries. Remove(B) on [B] then yields
            // null, so the field ends empty with neither handler lost or brought back.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteFriendCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteFriendCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Handlers here must accept AddBlockDataCompletedEventArgs. The paired
        /// RemoveBlockDataCompleted uses AsyncCompletedEventArgs, so a method whose parameter is
        /// AddBlockDataCompletedEventArgs cannot subscribe to that one.
        /// </summary>
        public event System.EventHandler<AddBlockDataCompletedEventArgs> AddBlockDataCompleted {
            add {
                System.EventHandler<AddBlockDataCompletedEventArgs> current = this.addBlockDataCompleted;
                System.EventHandler<AddBlockDataCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<AddBlockDataCompletedEventArgs> combined = ((System.EventHandler<AddBlockDataCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.addBlockDataCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<AddBlockDataCompletedEventArgs> current = this.addBlockDataCompleted;
                System.EventHandler<AddBlockDataCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<AddBlockDataCompletedEventArgs> combined = ((System.EventHandler<AddBlockDataCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.addBlockDataCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveBlockDataCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.removeBlockDataCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Even a pass that builds no new list goes through CompareExchange, for
                    // example when value is null. If the field moved in the meantime, that pass
                    // retries like any other before the accessor returns.
                    current = System.Threading.Interlocked.CompareExchange(ref this.removeBlockDataCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.removeBlockDataCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.removeBlockDataCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// A handler removed from this field can still be called by code that copied the list
        /// before the removal, because that copy is a separate immutable object. Handlers should
        /// cope with one more call arriving just after -= returns.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SayDiceCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.sayDiceCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.sayDiceCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.sayDiceCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.sayDiceCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        public event System.EventHandler<CreateRoomCompletedEventArgs> CreateRoomCompleted {
            add {
                System.EventHandler<CreateRoomCompletedEventArgs> current = this.createRoomCompleted;
                System.EventHandler<CreateRoomCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CreateRoomCompletedEventArgs> combined = ((System.EventHandler<CreateRoomCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Once this exchange returns previous, the new list is stored. Interlocked
                    // operations publish the write with a full fence, so any thread reading the
                    // field afterwards sees the handler.
                    current = System.Threading.Interlocked.CompareExchange(ref this.createRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<CreateRoomCompletedEventArgs> current = this.createRoomCompleted;
                System.EventHandler<CreateRoomCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CreateRoomCompletedEventArgs> combined = ((System.EventHandler<CreateRoomCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.createRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// This event is distinct from CharacterJoinCompleted further down. The two have separate
        /// fields and separate argument types, so a handler on one is never part of the other's
        /// list.
        /// </summary>
        public event System.EventHandler<CharacterJoinRoomCompletedEventArgs> CharacterJoinRoomCompleted {
            add {
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> current = this.characterJoinRoomCompleted;
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterJoinRoomCompletedEventArgs> combined = ((System.EventHandler<CharacterJoinRoomCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterJoinRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> current = this.characterJoinRoomCompleted;
                System.EventHandler<CharacterJoinRoomCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterJoinRoomCompletedEventArgs> combined = ((System.EventHandler<CharacterJoinRoomCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterJoinRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Unsubscribing a handler that was never added, or one already removed, is allowed at any
        /// time and leaves this list as it was.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterLeaveRoomCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterLeaveRoomCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterLeaveRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterLeaveRoomCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterLeaveRoomCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Under heavy contention each losing thread repeats Combine or Remove, and each repeat
        /// copies the invocation list. The cost therefore grows with both the number of subscribers
        /// and the number of threads competing on this one event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterChangeRoomStatusCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterChangeRoomStatusCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterChangeRoomStatusCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterChangeRoomStatusCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // After a successful exchange the old list object is no longer referenced by
                    // the field. Any thread still holding it keeps a complete, unchanged list
                    // until it drops that reference.
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterChangeRoomStatusCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterActionCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterActionCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterActionCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterActionCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterActionCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Like the others, this event's accessors never block. A thread calling += or -= only ever
        /// loops, and only while other threads keep changing this same field.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterSetHomePointCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterSetHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterSetHomePointCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            // Remove always produces a new list when it finds value. For example, [A, B, C] minus
            // B gives a new [A, C], while the old [A, B, C] object stays intact for anyone holding
            // it.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterSetHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterSetHomePointCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// Every event in this class is declared as a public event, so code outside the class can
        /// only add or remove handlers. Reading or invoking the list needs the private field, which
        /// only code inside the class can reach.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterReturnHomePointCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterReturnHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterReturnHomePointCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterReturnHomePointCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The exchange compares against the exact reference in previous. A list equal
                    // in content but stored by another thread still counts as a change and forces
                    // another pass.
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterReturnHomePointCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// The add and remove bodies for this event repeat the same pattern as every other event. A
        /// change made to that pattern in one event has to be made in each of the 22 pairs to keep
        /// them consistent.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterReturnQuestEnterBoardCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterReturnQuestEnterBoardCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterReturnQuestEnterBoardCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterReturnQuestEnterBoardCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterReturnQuestEnterBoardCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// This field's argument type is CharacterJoinCompletedEventArgs. A handler must match it
        /// exactly in delegate type for Combine, because Combine rejects delegates of differing
        /// runtime types.
        /// </summary>
        public event System.EventHandler<CharacterJoinCompletedEventArgs> CharacterJoinCompleted {
            add {
                System.EventHandler<CharacterJoinCompletedEventArgs> current = this.characterJoinCompleted;
                System.EventHandler<CharacterJoinCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterJoinCompletedEventArgs> combined = ((System.EventHandler<CharacterJoinCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterJoinCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<CharacterJoinCompletedEventArgs> current = this.characterJoinCompleted;
                System.EventHandler<CharacterJoinCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterJoinCompletedEventArgs> combined = ((System.EventHandler<CharacterJoinCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterJoinCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterMoveCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterMoveCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Combine here receives the snapshot and value only, never the field itself.
                    // The shared field changes solely through this CompareExchange call.
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterMoveCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterMoveCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.characterMoveCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
        
        /// <summary>
        /// ReviewScenarioCompleted follows the same rules as every other event here. Its field
        /// starts null, += appends in the order exchanges succeed, -= removes the last matching
        /// occurrence, and concurrent calls are resolved by retrying rather than locking.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReviewScenarioCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.reviewScenarioCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.reviewScenarioCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.reviewScenarioCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // When this loop exits, the list stored in the field is exactly Remove applied
                    // to the snapshot that was current at the moment of the successful exchange.
                    // Changes made by other threads before that moment are kept.
                    current = System.Threading.Interlocked.CompareExchange(ref this.reviewScenarioCompleted, combined, previous);
                } while (((object)current != (object)previous));
            }
        }
    }
}
