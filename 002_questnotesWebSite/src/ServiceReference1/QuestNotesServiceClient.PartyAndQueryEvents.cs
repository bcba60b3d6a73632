/*
 * Declares one completion event per service operation on the duplex service client, covering party
 * creation and leaving plus lookups of users, characters, scenarios, skills, items and room
 * characters. Each event stores its subscribers in a private delegate field and defines its own
 * add and remove accessors. Every accessor follows the same lock-free steps: snapshot the field,
 * build a new invocation list with Delegate.Combine or Delegate.Remove, and publish it with
 * Interlocked.CompareExchange, retrying until no other thread changed that field in between. Each
 * field belongs to exactly one event, so subscribing to one operation never touches another's
 * list. The accessors only read and replace these fields; they never invoke them.
 */
namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<questnotesWebSite.ServiceReference1.IQuestNotesService>, questnotesWebSite.ServiceReference1.IQuestNotesService {
        
        /// <summary>
        /// Current handlers for CharacterCreatePartyCompleted, null while none are subscribed; only
        /// this event's add and remove accessors write it, and always as a whole new list.
        /// </summary>
        private System.EventHandler<CharacterCreatePartyCompletedEventArgs> characterCreatePartyCompleted;

        /// <summary>
        /// Handlers for CharacterLeavePartyCompleted; the argument type is plain
        /// AsyncCompletedEventArgs, which carries Error, Cancelled and UserState but no typed
        /// result.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterLeavePartyCompleted;

        /// <summary>
        /// Handler list for GetUserCompleted; with no initializer it starts null, meaning no
        /// subscribers.
        /// </summary>
        private System.EventHandler<GetUserCompletedEventArgs> getUserCompleted;

        /// <summary>
        /// Handler list for GetCharacterCompleted, replaced only through
        /// Interlocked.CompareExchange in its accessors.
        /// </summary>
        private System.EventHandler<GetCharacterCompletedEventArgs> getCharacterCompleted;

        /// <summary>
        /// Handler list for GetCharacterBaseCompleted; a single subscriber is stored as that
        /// delegate itself, and two or more as a multicast list.
        /// </summary>
        private System.EventHandler<GetCharacterBaseCompletedEventArgs> getCharacterBaseCompleted;

        /// <summary>
        /// Backs GetPlayerCharacterCompleted; null again once every handler has been removed.
        /// </summary>
        private System.EventHandler<GetPlayerCharacterCompletedEventArgs> getPlayerCharacterCompleted;

        /// <summary>
        /// Backs GetCharacterFromNameCompleted and is never shared with any other event.
        /// </summary>
        private System.EventHandler<GetCharacterFromNameCompletedEventArgs> getCharacterFromNameCompleted;

        /// <summary>
        /// Backs GetCharacterWithFlagCompleted; its type matches the event exactly, which the casts
        /// in the accessors rely on.
        /// </summary>
        private System.EventHandler<GetCharacterWithFlagCompletedEventArgs> getCharacterWithFlagCompleted;

        /// <summary>
        /// Backs GetCharactersFromCreatorCompleted; it holds a handler twice if that handler was
        /// added twice.
        /// </summary>
        private System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> getCharactersFromCreatorCompleted;

        /// <summary>
        /// Backs GetUserIdFromNameCompleted; each accessor reads it first without a lock and relies
        /// on the exchange to catch a stale read.
        /// </summary>
        private System.EventHandler<GetUserIdFromNameCompletedEventArgs> getUserIdFromNameCompleted;

        /// <summary>
        /// Backs GetScenarioFromUserIdCompleted, kept apart from the getScenarioCompleted list that
        /// follows.
        /// </summary>
        private System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> getScenarioFromUserIdCompleted;

        /// <summary>
        /// Backs GetScenarioCompleted; entries keep the order in which they were added.
        /// </summary>
        private System.EventHandler<GetScenarioCompletedEventArgs> getScenarioCompleted;

        /// <summary>
        /// Backs GetSkillCompleted, separate from the plural getSkillsCompleted list below.
        /// </summary>
        private System.EventHandler<GetSkillCompletedEventArgs> getSkillCompleted;

        /// <summary>
        /// Backs GetSkillsCompleted; null while no handler is subscribed.
        /// </summary>
        private System.EventHandler<GetSkillsCompletedEventArgs> getSkillsCompleted;

        /// <summary>
        /// Backs GetCharacterSkillCompleted, written only by its own add and remove.
        /// </summary>
        private System.EventHandler<GetCharacterSkillCompletedEventArgs> getCharacterSkillCompleted;

        /// <summary>
        /// Backs GetCharacterSkillsCompleted, distinct from the singular list above.
        /// </summary>
        private System.EventHandler<GetCharacterSkillsCompletedEventArgs> getCharacterSkillsCompleted;

        /// <summary>
        /// Backs GetItemsFromCreatorCompleted.
        /// </summary>
        private System.EventHandler<GetItemsFromCreatorCompletedEventArgs> getItemsFromCreatorCompleted;

        /// <summary>
        /// Backs GetSkillsFromCreatorCompleted; independent of the items-from-creator list, so the
        /// two never share handlers.
        /// </summary>
        private System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> getSkillsFromCreatorCompleted;

        /// <summary>
        /// Backs GetItemCompleted.
        /// </summary>
        private System.EventHandler<GetItemCompletedEventArgs> getItemCompleted;

        /// <summary>
        /// Backs GetCharacterItemCompleted, separate from getCharacterItemsCompleted.
        /// </summary>
        private System.EventHandler<GetCharacterItemCompletedEventArgs> getCharacterItemCompleted;

        /// <summary>
        /// Backs GetCharacterItemsCompleted.
        /// </summary>
        private System.EventHandler<GetCharacterItemsCompletedEventArgs> getCharacterItemsCompleted;

        /// <summary>
        /// Backs GetItemsCompleted, the plural counterpart of getItemCompleted.
        /// </summary>
        private System.EventHandler<GetItemsCompletedEventArgs> getItemsCompleted;

        /// <summary>
        /// Backs GetRoomCharacterCompleted; like every field here it starts null and is replaced
        /// whole.
        /// </summary>
        private System.EventHandler<GetRoomCharacterCompletedEventArgs> getRoomCharacterCompleted;

        /// <summary>
        /// Se produce cuando se completa la operaci¢n CharacterCreateParty.
        /// </summary>
        public event System.EventHandler<CharacterCreatePartyCompletedEventArgs> CharacterCreatePartyCompleted {
            // Runs for each += on CharacterCreatePartyCompleted. Adding the same handler twice
            // leaves two entries, so invoking the list calls it twice, and it takes two -= to
            // remove it entirely.
            add {
                // A plain read is enough for the first snapshot: if it is stale, the exchange
                // below fails and returns the real value, and the loop retries from there at the
                // cost of one extra pass.
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> current = this.characterCreatePartyCompleted;
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> previous;
                // Worked race: the field is null and threads T1 and T2 add A and B at once. Both
                // snapshot null and T1 publishes [A]. T2's exchange finds [A] rather than null, so
                // it writes nothing. It loops with previous = [A], builds [A, B] and publishes
                // that, and neither handler is lost.
                do {
                    previous = current;
                    // Delegates are immutable, so Combine builds a new invocation list rather than
                    // changing previous. It has to be rebuilt on every pass because previous may
                    // have changed. Combining with a null value returns previous itself, so
                    // subscribing null leaves the list as it was.
                    System.EventHandler<CharacterCreatePartyCompletedEventArgs> combined = ((System.EventHandler<CharacterCreatePartyCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // CompareExchange writes combined only if the field still holds the previous
                    // snapshot, and in every case it returns what the field held at that moment.
                    // If another thread subscribed or unsubscribed in between, the returned list
                    // differs from previous and the loop repeats with that newer list. This way
                    // no concurrent change is overwritten and no lock is taken.
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterCreatePartyCompletedEventArgs>>(ref this.characterCreatePartyCompleted, combined, previous);
                } while ((current != previous));
            }
            // Runs for each -= on this event; it touches only characterCreatePartyCompleted, so
            // subscriptions to the other operations are never affected.
            remove {
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> current = this.characterCreatePartyCompleted;
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Remove takes out the last occurrence of value's invocation list and returns
                    // a new list. If value is not subscribed, previous comes back unchanged and
                    // the exchange stores the same list again. Removing the only handler yields
                    // null, which leaves the event with no subscribers.
                    System.EventHandler<CharacterCreatePartyCompletedEventArgs> combined = ((System.EventHandler<CharacterCreatePartyCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // Worked race: the field holds [A, B] while T1 removes A and T2 adds C. T1
                    // builds [B], but T2 publishes [A, B, C] first. T1's exchange returns that
                    // list and writes nothing, and the next pass removes A from it to publish [B,
                    // C].
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterCreatePartyCompletedEventArgs>>(ref this.characterCreatePartyCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n CharacterLeaveParty.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterLeavePartyCompleted {
            // Same lock-free add, applied to characterLeavePartyCompleted. Combine appends, so the
            // list keeps handlers in the order they were added, and invoking it calls an earlier
            // handler first.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterLeavePartyCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Combining a multicast value appends its whole list: previous [A] plus a
                    // value holding [B, C] gives [A, B, C].
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.characterLeavePartyCompleted, combined, previous);
                } while ((current != previous));
            }
            // Same lock-free remove. Delegates compare equal by target and method, so -= with a
            // new delegate built from the same instance method on the same object removes the
            // earlier subscription.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.characterLeavePartyCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Remove matches value's list only as a contiguous run. Removing [A, C] from
                    // [A, B, C] finds no match and returns the list unchanged, while removing [A,
                    // B] from [A, B, A, B] leaves [A, B].
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.characterLeavePartyCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetUser.
        /// </summary>
        public event System.EventHandler<GetUserCompletedEventArgs> GetUserCompleted {
            // Add for GetUserCompleted. Each pass builds a new combined list, so a failed exchange
            // simply discards it, and the field is only ever set to a fully built value.
            add {
                System.EventHandler<GetUserCompletedEventArgs> current = this.getUserCompleted;
                System.EventHandler<GetUserCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Example: with the field null, adding A yields just A, because Combine with a
                    // null first argument returns the second.
                    System.EventHandler<GetUserCompletedEventArgs> combined = ((System.EventHandler<GetUserCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserCompletedEventArgs>>(ref this.getUserCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetUserCompleted. Removing from a null field returns null, so
            // unsubscribing from an event with no handlers changes nothing.
            remove {
                System.EventHandler<GetUserCompletedEventArgs> current = this.getUserCompleted;
                System.EventHandler<GetUserCompletedEventArgs> previous;
                do {
                    previous = current;
                    // With [A, B, A] stored, removing A takes out the later A and leaves [A, B],
                    // so the first subscription stays active.
                    System.EventHandler<GetUserCompletedEventArgs> combined = ((System.EventHandler<GetUserCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserCompletedEventArgs>>(ref this.getUserCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacter.
        /// </summary>
        public event System.EventHandler<GetCharacterCompletedEventArgs> GetCharacterCompleted {
            // Add accessor for GetCharacterCompleted, identical in shape to those above; only the
            // field and argument type differ, so any change to the pattern has to be made in every
            // accessor.
            add {
                System.EventHandler<GetCharacterCompletedEventArgs> current = this.getCharacterCompleted;
                System.EventHandler<GetCharacterCompletedEventArgs> previous;
                // The do-while makes one attempt before checking, because there is no returned
                // value to compare until the first exchange has run.
                do {
                    previous = current;
                    System.EventHandler<GetCharacterCompletedEventArgs> combined = ((System.EventHandler<GetCharacterCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterCompletedEventArgs>>(ref this.getCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterCompleted. A lambda written out a second time compiles to a
            // different method, so -= with it does not match the one added earlier, and that
            // handler stays subscribed.
            remove {
                System.EventHandler<GetCharacterCompletedEventArgs> current = this.getCharacterCompleted;
                System.EventHandler<GetCharacterCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterCompletedEventArgs> combined = ((System.EventHandler<GetCharacterCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterCompletedEventArgs>>(ref this.getCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterBase.
        /// </summary>
        public event System.EventHandler<GetCharacterBaseCompletedEventArgs> GetCharacterBaseCompleted {
            // Add for GetCharacterBaseCompleted. Because each stored list is immutable, a reader
            // that copies the field once keeps a stable list even while adds and removes replace
            // the field.
            add {
                System.EventHandler<GetCharacterBaseCompletedEventArgs> current = this.getCharacterBaseCompleted;
                System.EventHandler<GetCharacterBaseCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterBaseCompletedEventArgs> combined = ((System.EventHandler<GetCharacterBaseCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Retries happen only when another thread changed this same field between the
                    // snapshot and the exchange. Each failure means that other thread's write went
                    // through, so the threads as a group keep making progress.
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterBaseCompletedEventArgs>>(ref this.getCharacterBaseCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterBaseCompleted. After the last handler goes, the field is null
            // again, the same state it had before any subscription.
            remove {
                System.EventHandler<GetCharacterBaseCompletedEventArgs> current = this.getCharacterBaseCompleted;
                System.EventHandler<GetCharacterBaseCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterBaseCompletedEventArgs> combined = ((System.EventHandler<GetCharacterBaseCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterBaseCompletedEventArgs>>(ref this.getCharacterBaseCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetPlayerCharacter.
        /// </summary>
        public event System.EventHandler<GetPlayerCharacterCompletedEventArgs> GetPlayerCharacterCompleted {
            // Add for GetPlayerCharacterCompleted. No lock is held, so a handler may be added from
            // any thread, including from inside another handler.
            add {
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> current = this.getPlayerCharacterCompleted;
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetPlayerCharacterCompletedEventArgs> combined = ((System.EventHandler<GetPlayerCharacterCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Example: with [A] stored, adding B builds [A, B]. If nothing else wrote in
                    // between, CompareExchange stores it and returns [A], which equals previous,
                    // so the loop ends after one pass.
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPlayerCharacterCompletedEventArgs>>(ref this.getPlayerCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetPlayerCharacterCompleted. It changes what a later read of the field
            // sees, not a list that a reader has already copied.
            remove {
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> current = this.getPlayerCharacterCompleted;
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetPlayerCharacterCompletedEventArgs> combined = ((System.EventHandler<GetPlayerCharacterCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPlayerCharacterCompletedEventArgs>>(ref this.getPlayerCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterFromName.
        /// </summary>
        public event System.EventHandler<GetCharacterFromNameCompletedEventArgs> GetCharacterFromNameCompleted {
            // Add for GetCharacterFromNameCompleted. The field belongs to this event alone, so
            // contention here is limited to threads subscribing or unsubscribing on this one
            // event.
            add {
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> current = this.getCharacterFromNameCompleted;
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterFromNameCompletedEventArgs> combined = ((System.EventHandler<GetCharacterFromNameCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterFromNameCompletedEventArgs>>(ref this.getCharacterFromNameCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterFromNameCompleted. Removing a handler that was never added
            // costs one pass and leaves the subscribers as they were.
            remove {
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> current = this.getCharacterFromNameCompleted;
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterFromNameCompletedEventArgs> combined = ((System.EventHandler<GetCharacterFromNameCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterFromNameCompletedEventArgs>>(ref this.getCharacterFromNameCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterWithFlag.
        /// </summary>
        public event System.EventHandler<GetCharacterWithFlagCompletedEventArgs> GetCharacterWithFlagCompleted {
            // Add for GetCharacterWithFlagCompleted. The cast after Combine is needed because
            // Combine returns the base Delegate type; both inputs share this event's delegate
            // type, so the cast holds.
            add {
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> current = this.getCharacterWithFlagCompleted;
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterWithFlagCompletedEventArgs> combined = ((System.EventHandler<GetCharacterWithFlagCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterWithFlagCompletedEventArgs>>(ref this.getCharacterWithFlagCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterWithFlagCompleted. Remove also returns Delegate, hence the
            // same cast, and a null result casts to null.
            remove {
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> current = this.getCharacterWithFlagCompleted;
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterWithFlagCompletedEventArgs> combined = ((System.EventHandler<GetCharacterWithFlagCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterWithFlagCompletedEventArgs>>(ref this.getCharacterWithFlagCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharactersFromCreator.
        /// </summary>
        public event System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> GetCharactersFromCreatorCompleted {
            // Add for GetCharactersFromCreatorCompleted. current carries the value seen by the
            // last exchange into the next pass, so each retry starts from the newest list without
            // reading the field again.
            add {
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> current = this.getCharactersFromCreatorCompleted;
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>>(ref this.getCharactersFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharactersFromCreatorCompleted. With [A] stored and two threads
            // removing A at once, both build null and one publishes it. The other's exchange
            // returns null, its next pass finds nothing to remove, and both return normally.
            remove {
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> current = this.getCharactersFromCreatorCompleted;
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>>(ref this.getCharactersFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetUserIdFromName.
        /// </summary>
        public event System.EventHandler<GetUserIdFromNameCompletedEventArgs> GetUserIdFromNameCompleted {
            // Add for GetUserIdFromNameCompleted. All retrying happens inside the loop, so a
            // caller's += returns only after its handler is stored.
            add {
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> current = this.getUserIdFromNameCompleted;
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    // The exchange compares against getUserIdFromNameCompleted alone, so
                    // subscriptions on different events never force each other to retry.
                    System.EventHandler<GetUserIdFromNameCompletedEventArgs> combined = ((System.EventHandler<GetUserIdFromNameCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserIdFromNameCompletedEventArgs>>(ref this.getUserIdFromNameCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetUserIdFromNameCompleted. A list copied by a reader before this
            // exchange still contains the handler, so one more call to it can follow an
            // unsubscribe.
            remove {
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> current = this.getUserIdFromNameCompleted;
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetUserIdFromNameCompletedEventArgs> combined = ((System.EventHandler<GetUserIdFromNameCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserIdFromNameCompletedEventArgs>>(ref this.getUserIdFromNameCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetScenarioFromUserId.
        /// </summary>
        public event System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> GetScenarioFromUserIdCompleted {
            // Add for GetScenarioFromUserIdCompleted. A handler subscribed from two threads at
            // once ends up in the list twice, once for each successful exchange.
            add {
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> current = this.getScenarioFromUserIdCompleted;
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> combined = ((System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>>(ref this.getScenarioFromUserIdCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetScenarioFromUserIdCompleted. A null value leaves the stored list as it
            // is, because Remove returns the source unchanged when value is null.
            remove {
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> current = this.getScenarioFromUserIdCompleted;
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> combined = ((System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>>(ref this.getScenarioFromUserIdCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetScenario.
        /// </summary>
        public event System.EventHandler<GetScenarioCompletedEventArgs> GetScenarioCompleted {
            // Add for GetScenarioCompleted. Several concurrent += calls pass through the exchange
            // one at a time, and the final order follows which exchange succeeded first, not which
            // call started first.
            add {
                System.EventHandler<GetScenarioCompletedEventArgs> current = this.getScenarioCompleted;
                System.EventHandler<GetScenarioCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetScenarioCompletedEventArgs> combined = ((System.EventHandler<GetScenarioCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioCompletedEventArgs>>(ref this.getScenarioCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetScenarioCompleted. Unsubscribing a multicast value built from [A, B]
            // while [A, B, C] is stored leaves [C].
            remove {
                System.EventHandler<GetScenarioCompletedEventArgs> current = this.getScenarioCompleted;
                System.EventHandler<GetScenarioCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetScenarioCompletedEventArgs> combined = ((System.EventHandler<GetScenarioCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioCompletedEventArgs>>(ref this.getScenarioCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkill.
        /// </summary>
        public event System.EventHandler<GetSkillCompletedEventArgs> GetSkillCompleted {
            // Add for GetSkillCompleted, with the same snapshot, combine and exchange steps. The
            // event keyword limits code outside the class to += and -=, and both route through
            // these accessors.
            add {
                System.EventHandler<GetSkillCompletedEventArgs> current = this.getSkillCompleted;
                System.EventHandler<GetSkillCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetSkillCompletedEventArgs> combined = ((System.EventHandler<GetSkillCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillCompletedEventArgs>>(ref this.getSkillCompleted, combined, previous);
                } while ((current != previous));
            }
            remove {
                System.EventHandler<GetSkillCompletedEventArgs> current = this.getSkillCompleted;
                System.EventHandler<GetSkillCompletedEventArgs> previous;
                do {
                    previous = current;
                    // Example: with [A, B] stored and no other writer, removing B builds [A], the
                    // exchange stores it and returns [A, B], and the loop ends.
                    System.EventHandler<GetSkillCompletedEventArgs> combined = ((System.EventHandler<GetSkillCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillCompletedEventArgs>>(ref this.getSkillCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkills.
        /// </summary>
        public event System.EventHandler<GetSkillsCompletedEventArgs> GetSkillsCompleted {
            // Add for GetSkillsCompleted. One subscriber is stored as a single delegate and two or
            // more as a multicast list; the loop handles both forms the same way.
            add {
                System.EventHandler<GetSkillsCompletedEventArgs> current = this.getSkillsCompleted;
                System.EventHandler<GetSkillsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetSkillsCompletedEventArgs> combined = ((System.EventHandler<GetSkillsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsCompletedEventArgs>>(ref this.getSkillsCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetSkillsCompleted. The remaining handlers keep their order, so removing
            // B from [A, B, C] leaves [A, C], and A still runs before C.
            remove {
                System.EventHandler<GetSkillsCompletedEventArgs> current = this.getSkillsCompleted;
                System.EventHandler<GetSkillsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetSkillsCompletedEventArgs> combined = ((System.EventHandler<GetSkillsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsCompletedEventArgs>>(ref this.getSkillsCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterSkill.
        /// </summary>
        public event System.EventHandler<GetCharacterSkillCompletedEventArgs> GetCharacterSkillCompleted {
            // Add for GetCharacterSkillCompleted. previous is reassigned at the top of every pass,
            // so it always names the exact reference the exchange is compared against.
            add {
                System.EventHandler<GetCharacterSkillCompletedEventArgs> current = this.getCharacterSkillCompleted;
                System.EventHandler<GetCharacterSkillCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterSkillCompletedEventArgs> combined = ((System.EventHandler<GetCharacterSkillCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillCompletedEventArgs>>(ref this.getCharacterSkillCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterSkillCompleted. Like the add, it never blocks, so it can run
            // on any thread.
            remove {
                System.EventHandler<GetCharacterSkillCompletedEventArgs> current = this.getCharacterSkillCompleted;
                System.EventHandler<GetCharacterSkillCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterSkillCompletedEventArgs> combined = ((System.EventHandler<GetCharacterSkillCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillCompletedEventArgs>>(ref this.getCharacterSkillCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterSkills.
        /// </summary>
        public event System.EventHandler<GetCharacterSkillsCompletedEventArgs> GetCharacterSkillsCompleted {
            // Add for GetCharacterSkillsCompleted. The field is passed by ref so that
            // CompareExchange tests and replaces the field itself rather than a local copy.
            add {
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> current = this.getCharacterSkillsCompleted;
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterSkillsCompletedEventArgs> combined = ((System.EventHandler<GetCharacterSkillsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillsCompletedEventArgs>>(ref this.getCharacterSkillsCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterSkillsCompleted. With [A] stored and a value of [A, B], there
            // is no contiguous match, so [A] stays.
            remove {
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> current = this.getCharacterSkillsCompleted;
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterSkillsCompletedEventArgs> combined = ((System.EventHandler<GetCharacterSkillsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillsCompletedEventArgs>>(ref this.getCharacterSkillsCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItemsFromCreator.
        /// </summary>
        public event System.EventHandler<GetItemsFromCreatorCompletedEventArgs> GetItemsFromCreatorCompleted {
            // Add for GetItemsFromCreatorCompleted. A failed exchange writes nothing, so a
            // retrying add never leaves a half-built list in the field.
            add {
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> current = this.getItemsFromCreatorCompleted;
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemsFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetItemsFromCreatorCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsFromCreatorCompletedEventArgs>>(ref this.getItemsFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetItemsFromCreatorCompleted. It works only on
            // getItemsFromCreatorCompleted and does not touch the list kept for
            // GetSkillsFromCreatorCompleted below.
            remove {
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> current = this.getItemsFromCreatorCompleted;
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemsFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetItemsFromCreatorCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsFromCreatorCompletedEventArgs>>(ref this.getItemsFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkillsFromCreator.
        /// </summary>
        public event System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> GetSkillsFromCreatorCompleted {
            // Add for GetSkillsFromCreatorCompleted. Subscribing here has no effect on
            // GetItemsFromCreatorCompleted, even though the two events look alike.
            add {
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> current = this.getSkillsFromCreatorCompleted;
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>>(ref this.getSkillsFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetSkillsFromCreatorCompleted. With [A, B] stored, removing A yields [B],
            // and the exchange publishes it only if the field still holds [A, B].
            remove {
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> current = this.getSkillsFromCreatorCompleted;
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> combined = ((System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>>(ref this.getSkillsFromCreatorCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItem.
        /// </summary>
        public event System.EventHandler<GetItemCompletedEventArgs> GetItemCompleted {
            // Add for GetItemCompleted. A list is never modified after it is published, so another
            // thread can use it without a copy.
            add {
                System.EventHandler<GetItemCompletedEventArgs> current = this.getItemCompleted;
                System.EventHandler<GetItemCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemCompletedEventArgs> combined = ((System.EventHandler<GetItemCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemCompletedEventArgs>>(ref this.getItemCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetItemCompleted. A search that finds the handler and one that does not
            // take the same path, so the caller cannot tell whether a handler was actually
            // removed.
            remove {
                System.EventHandler<GetItemCompletedEventArgs> current = this.getItemCompleted;
                System.EventHandler<GetItemCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemCompletedEventArgs> combined = ((System.EventHandler<GetItemCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemCompletedEventArgs>>(ref this.getItemCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterItem.
        /// </summary>
        public event System.EventHandler<GetCharacterItemCompletedEventArgs> GetCharacterItemCompleted {
            // Add for GetCharacterItemCompleted. Note the singular name:
            // GetCharacterItemsCompleted, which follows, has its own field and argument type.
            add {
                System.EventHandler<GetCharacterItemCompletedEventArgs> current = this.getCharacterItemCompleted;
                System.EventHandler<GetCharacterItemCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterItemCompletedEventArgs> combined = ((System.EventHandler<GetCharacterItemCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemCompletedEventArgs>>(ref this.getCharacterItemCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterItemCompleted. A handler that was subscribed to
            // GetCharacterItemsCompleted is not found here and stays subscribed there.
            remove {
                System.EventHandler<GetCharacterItemCompletedEventArgs> current = this.getCharacterItemCompleted;
                System.EventHandler<GetCharacterItemCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterItemCompletedEventArgs> combined = ((System.EventHandler<GetCharacterItemCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemCompletedEventArgs>>(ref this.getCharacterItemCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterItems.
        /// </summary>
        public event System.EventHandler<GetCharacterItemsCompletedEventArgs> GetCharacterItemsCompleted {
            // Add for GetCharacterItemsCompleted. Example: three threads add A, B and C to an
            // empty field. The first exchange to land stores a single handler, the other two retry
            // against it, and the field ends with all three in the order their exchanges
            // succeeded.
            add {
                System.EventHandler<GetCharacterItemsCompletedEventArgs> current = this.getCharacterItemsCompleted;
                System.EventHandler<GetCharacterItemsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterItemsCompletedEventArgs> combined = ((System.EventHandler<GetCharacterItemsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemsCompletedEventArgs>>(ref this.getCharacterItemsCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetCharacterItemsCompleted. Only a successful exchange writes, so
            // concurrent removes and adds each see a complete list.
            remove {
                System.EventHandler<GetCharacterItemsCompletedEventArgs> current = this.getCharacterItemsCompleted;
                System.EventHandler<GetCharacterItemsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetCharacterItemsCompletedEventArgs> combined = ((System.EventHandler<GetCharacterItemsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemsCompletedEventArgs>>(ref this.getCharacterItemsCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItems.
        /// </summary>
        public event System.EventHandler<GetItemsCompletedEventArgs> GetItemsCompleted {
            // Add for GetItemsCompleted, the plural counterpart of GetItemCompleted above, using
            // its own getItemsCompleted field.
            add {
                System.EventHandler<GetItemsCompletedEventArgs> current = this.getItemsCompleted;
                System.EventHandler<GetItemsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemsCompletedEventArgs> combined = ((System.EventHandler<GetItemsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsCompletedEventArgs>>(ref this.getItemsCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetItemsCompleted. Removing the last handler resets getItemsCompleted to
            // null, and a later += starts a new list from there.
            remove {
                System.EventHandler<GetItemsCompletedEventArgs> current = this.getItemsCompleted;
                System.EventHandler<GetItemsCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetItemsCompletedEventArgs> combined = ((System.EventHandler<GetItemsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsCompletedEventArgs>>(ref this.getItemsCompleted, combined, previous);
                } while ((current != previous));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetRoomCharacter.
        /// </summary>
        public event System.EventHandler<GetRoomCharacterCompletedEventArgs> GetRoomCharacterCompleted {
            // Add for GetRoomCharacterCompleted. Like every other add here, it combines, exchanges
            // and retries until its snapshot is still current.
            add {
                System.EventHandler<GetRoomCharacterCompletedEventArgs> current = this.getRoomCharacterCompleted;
                System.EventHandler<GetRoomCharacterCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetRoomCharacterCompletedEventArgs> combined = ((System.EventHandler<GetRoomCharacterCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The generic CompareExchange overload keeps the exchange typed to this
                    // event's delegate, so the returned value needs no cast.
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetRoomCharacterCompletedEventArgs>>(ref this.getRoomCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
            // Remove for GetRoomCharacterCompleted. With [A, B] stored, removing C finds no match
            // and the list stays [A, B] after a single pass.
            remove {
                System.EventHandler<GetRoomCharacterCompletedEventArgs> current = this.getRoomCharacterCompleted;
                System.EventHandler<GetRoomCharacterCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetRoomCharacterCompletedEventArgs> combined = ((System.EventHandler<GetRoomCharacterCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // Example: with [A, B, C] stored and B being removed, this pass publishes [A,
                    // C]. If a concurrent add had stored [A, B, C, D] first, the retry would
                    // publish [A, C, D] instead.
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetRoomCharacterCompletedEventArgs>>(ref this.getRoomCharacterCompleted, combined, previous);
                } while ((current != previous));
            }
        }
    }
}
