namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<questnotesWebSite.ServiceReference1.IQuestNotesService>, questnotesWebSite.ServiceReference1.IQuestNotesService {
        
        /// <summary>
        /// This holds the combined handler list behind CharacterCreatePartyCompleted. It is null
        /// while nobody is subscribed, so any code that raises the event must allow for null. It is
        /// written only through the compare-and-swap loops below.
        /// </summary>
        private System.EventHandler<CharacterCreatePartyCompletedEventArgs> characterCreatePartyCompleted;

        /// <summary>
        /// Leaving a party returns no result, so its completion carries only the plain
        /// AsyncCompletedEventArgs: error, cancellation and user state.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterLeavePartyCompleted;

        /// <summary>
        /// This is the handler list for GetUserCompleted. It is null when empty and changed only by
        /// the compare-and-swap loops.
        /// </summary>
        private System.EventHandler<GetUserCompletedEventArgs> getUserCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterCompleted. It follows the same null-when-empty
        /// and compare-and-swap rules.
        /// </summary>
        private System.EventHandler<GetCharacterCompletedEventArgs> getCharacterCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterBaseCompleted. It is written only by the atomic
        /// loops below.
        /// </summary>
        private System.EventHandler<GetCharacterBaseCompletedEventArgs> getCharacterBaseCompleted;

        /// <summary>
        /// This is the handler list for GetPlayerCharacterCompleted. It is null while empty.
        /// </summary>
        private System.EventHandler<GetPlayerCharacterCompletedEventArgs> getPlayerCharacterCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterFromNameCompleted. It is changed only through
        /// CompareExchange.
        /// </summary>
        private System.EventHandler<GetCharacterFromNameCompletedEventArgs> getCharacterFromNameCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterWithFlagCompleted. It is null when nobody
        /// listens.
        /// </summary>
        private System.EventHandler<GetCharacterWithFlagCompletedEventArgs> getCharacterWithFlagCompleted;

        /// <summary>
        /// This is the handler list for GetCharactersFromCreatorCompleted. It follows the same
        /// atomic update rule as the other events.
        /// </summary>
        private System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> getCharactersFromCreatorCompleted;

        /// <summary>
        /// This is the handler list for GetUserIdFromNameCompleted. It is null when empty.
        /// </summary>
        private System.EventHandler<GetUserIdFromNameCompletedEventArgs> getUserIdFromNameCompleted;

        /// <summary>
        /// This is the handler list for GetScenarioFromUserIdCompleted. It is written only through
        /// compare-and-swap.
        /// </summary>
        private System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> getScenarioFromUserIdCompleted;

        /// <summary>
        /// This is the handler list for GetScenarioCompleted. It follows the same rules as the
        /// other completion events.
        /// </summary>
        private System.EventHandler<GetScenarioCompletedEventArgs> getScenarioCompleted;

        /// <summary>
        /// This is the handler list for GetSkillCompleted. It is null while empty.
        /// </summary>
        private System.EventHandler<GetSkillCompletedEventArgs> getSkillCompleted;

        /// <summary>
        /// This is the handler list for GetSkillsCompleted. It is changed only atomically.
        /// </summary>
        private System.EventHandler<GetSkillsCompletedEventArgs> getSkillsCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterSkillCompleted. It is null when empty.
        /// </summary>
        private System.EventHandler<GetCharacterSkillCompletedEventArgs> getCharacterSkillCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterSkillsCompleted. It is written only by the
        /// loops below.
        /// </summary>
        private System.EventHandler<GetCharacterSkillsCompletedEventArgs> getCharacterSkillsCompleted;

        /// <summary>
        /// This is the handler list for GetItemsFromCreatorCompleted. It is null while empty.
        /// </summary>
        private System.EventHandler<GetItemsFromCreatorCompletedEventArgs> getItemsFromCreatorCompleted;

        /// <summary>
        /// This is the handler list for GetSkillsFromCreatorCompleted. It is changed only
        /// atomically.
        /// </summary>
        private System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> getSkillsFromCreatorCompleted;

        /// <summary>
        /// This is the handler list for GetItemCompleted. It is null when nobody subscribes.
        /// </summary>
        private System.EventHandler<GetItemCompletedEventArgs> getItemCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterItemCompleted. It is written only through
        /// CompareExchange.
        /// </summary>
        private System.EventHandler<GetCharacterItemCompletedEventArgs> getCharacterItemCompleted;

        /// <summary>
        /// This is the handler list for GetCharacterItemsCompleted. It is null while empty.
        /// </summary>
        private System.EventHandler<GetCharacterItemsCompletedEventArgs> getCharacterItemsCompleted;

        /// <summary>
        /// This is the handler list for GetItemsCompleted. It follows the same null-when-empty
        /// rule.
        /// </summary>
        private System.EventHandler<GetItemsCompletedEventArgs> getItemsCompleted;

        /// <summary>
        /// This is the handler list for GetRoomCharacterCompleted. It is changed only by the atomic
        /// loops below.
        /// </summary>
        private System.EventHandler<GetRoomCharacterCompletedEventArgs> getRoomCharacterCompleted;

        /// <summary>
        /// Se produce cuando se completa la operaci¢n CharacterCreateParty.
        /// </summary>
        public event System.EventHandler<CharacterCreatePartyCompletedEventArgs> CharacterCreatePartyCompleted {
            // Subscribing the same handler twice puts it in the list twice, so it runs twice per
            // completion. One remove takes out only one of the two copies.
            add {
                // The field is read once before the loop. Each later pass starts from the value
                // CompareExchange returned, so the field is not read again outside the atomic
                // call.
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> inValue = this.characterCreatePartyCompleted;
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> comparand;
                do {
                    // The snapshot taken here is the value the exchange expects to find. It is
                    // also the base that the new list is built from, so both always refer to the
                    // same version.
                    comparand = inValue;
                    // Delegates are immutable, so Combine builds a new invocation list rather than
                    // changing comparand. It has to be rebuilt on every pass because comparand may
                    // have changed. Combining with a null value returns comparand itself, so
                    // subscribing null leaves the list as it was.
                    System.EventHandler<CharacterCreatePartyCompletedEventArgs> value2 = ((System.EventHandler<CharacterCreatePartyCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // CompareExchange writes value2 only if the field still holds the comparand
                    // snapshot, and in every case it returns what the field held at that moment.
                    // If another thread subscribed or unsubscribed in between, the returned list
                    // differs from comparand and the loop repeats with that newer list. This way
                    // no concurrent change is overwritten and no lock is taken.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterCreatePartyCompletedEventArgs>>(ref this.characterCreatePartyCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                // Unsubscribing follows the same retry rule as subscribing. A removal racing with
                // an add on another thread keeps both changes. For example, with handlers A and B,
                // one thread removing A while another adds C ends with B then C, in either order
                // of arrival.
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> inValue = this.characterCreatePartyCompleted;
                System.EventHandler<CharacterCreatePartyCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // Remove takes out the last occurrence of value's invocation list and returns
                    // a new list. If value is not subscribed, comparand comes back unchanged and
                    // the exchange stores the same list again. Removing the only handler yields
                    // null, which leaves the event with no subscribers.
                    System.EventHandler<CharacterCreatePartyCompletedEventArgs> value2 = ((System.EventHandler<CharacterCreatePartyCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterCreatePartyCompletedEventArgs>>(ref this.characterCreatePartyCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n CharacterLeaveParty.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterLeavePartyCompleted {
            add {
                // This follows the same retry rule as CharacterCreatePartyCompleted, applied to
                // the leave-party handler list.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.characterLeavePartyCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // A null value or a duplicate handler behaves as described for
                    // CharacterCreatePartyCompleted. Null changes nothing, and a duplicate runs
                    // once for each time it was added.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> value2 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.characterLeavePartyCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.characterLeavePartyCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // Removing a handler that was never added changes nothing. Removing the last
                    // remaining handler sets the field back to null.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> value2 = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.characterLeavePartyCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetUser.
        /// </summary>
        public event System.EventHandler<GetUserCompletedEventArgs> GetUserCompleted {
            add {
                System.EventHandler<GetUserCompletedEventArgs> inValue = this.getUserCompleted;
                System.EventHandler<GetUserCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetUserCompletedEventArgs> value2 = ((System.EventHandler<GetUserCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The retry ends only once this thread's exchange finds the list it started
                    // from, so a concurrent subscriber is never lost.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserCompletedEventArgs>>(ref this.getUserCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetUserCompletedEventArgs> inValue = this.getUserCompleted;
                System.EventHandler<GetUserCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetUserCompletedEventArgs> value2 = ((System.EventHandler<GetUserCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // On unsubscribe, the last matching occurrence is removed. A handler that is
                    // not present leaves the list as it was.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserCompletedEventArgs>>(ref this.getUserCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacter.
        /// </summary>
        public event System.EventHandler<GetCharacterCompletedEventArgs> GetCharacterCompleted {
            add {
                System.EventHandler<GetCharacterCompletedEventArgs> inValue = this.getCharacterCompleted;
                System.EventHandler<GetCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // If the field changed since the snapshot was taken, the exchange has no
                    // effect and the loop retries from the returned list.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterCompletedEventArgs>>(ref this.getCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterCompletedEventArgs> inValue = this.getCharacterCompleted;
                System.EventHandler<GetCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Removing the final handler leaves null, meaning there are no subscribers.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterCompletedEventArgs>>(ref this.getCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterBase.
        /// </summary>
        public event System.EventHandler<GetCharacterBaseCompletedEventArgs> GetCharacterBaseCompleted {
            add {
                System.EventHandler<GetCharacterBaseCompletedEventArgs> inValue = this.getCharacterBaseCompleted;
                System.EventHandler<GetCharacterBaseCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterBaseCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterBaseCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // Each pass rebuilds the combined list from the freshest snapshot before it
                    // tries the swap again.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterBaseCompletedEventArgs>>(ref this.getCharacterBaseCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterBaseCompletedEventArgs> inValue = this.getCharacterBaseCompleted;
                System.EventHandler<GetCharacterBaseCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterBaseCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterBaseCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // An unknown handler passes through unchanged. A duplicate loses only one
                    // copy.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterBaseCompletedEventArgs>>(ref this.getCharacterBaseCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetPlayerCharacter.
        /// </summary>
        public event System.EventHandler<GetPlayerCharacterCompletedEventArgs> GetPlayerCharacterCompleted {
            add {
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> inValue = this.getPlayerCharacterCompleted;
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetPlayerCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetPlayerCharacterCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // This uses the same compare-and-swap retry, so adds from several threads all
                    // survive.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPlayerCharacterCompletedEventArgs>>(ref this.getPlayerCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> inValue = this.getPlayerCharacterCompleted;
                System.EventHandler<GetPlayerCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetPlayerCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetPlayerCharacterCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Remove works on the snapshot. A concurrent add makes the swap fail and
                    // forces a retry, which keeps that add.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPlayerCharacterCompletedEventArgs>>(ref this.getPlayerCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterFromName.
        /// </summary>
        public event System.EventHandler<GetCharacterFromNameCompletedEventArgs> GetCharacterFromNameCompleted {
            add {
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> inValue = this.getCharacterFromNameCompleted;
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterFromNameCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterFromNameCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The loop repeats until no other thread has changed the field between the
                    // read and the swap.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterFromNameCompletedEventArgs>>(ref this.getCharacterFromNameCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> inValue = this.getCharacterFromNameCompleted;
                System.EventHandler<GetCharacterFromNameCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterFromNameCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterFromNameCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Removing a handler that is not subscribed leaves the list unchanged and ends
                    // after one pass.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterFromNameCompletedEventArgs>>(ref this.getCharacterFromNameCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterWithFlag.
        /// </summary>
        public event System.EventHandler<GetCharacterWithFlagCompletedEventArgs> GetCharacterWithFlagCompleted {
            add {
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> inValue = this.getCharacterWithFlagCompleted;
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterWithFlagCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterWithFlagCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // Adding null keeps the current list, and the swap then stores that same list.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterWithFlagCompletedEventArgs>>(ref this.getCharacterWithFlagCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> inValue = this.getCharacterWithFlagCompleted;
                System.EventHandler<GetCharacterWithFlagCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterWithFlagCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterWithFlagCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // The last occurrence of the handler is removed. Clearing the only handler
                    // leaves null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterWithFlagCompletedEventArgs>>(ref this.getCharacterWithFlagCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharactersFromCreator.
        /// </summary>
        public event System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> GetCharactersFromCreatorCompleted {
            add {
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> inValue = this.getCharactersFromCreatorCompleted;
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A failed exchange means another thread changed the list first. The loop
                    // rebuilds from that list rather than discarding it.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>>(ref this.getCharactersFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> inValue = this.getCharactersFromCreatorCompleted;
                System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharactersFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Remove never throws for a missing handler. It only returns the list
                    // unchanged.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharactersFromCreatorCompletedEventArgs>>(ref this.getCharactersFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetUserIdFromName.
        /// </summary>
        public event System.EventHandler<GetUserIdFromNameCompletedEventArgs> GetUserIdFromNameCompleted {
            add {
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> inValue = this.getUserIdFromNameCompleted;
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetUserIdFromNameCompletedEventArgs> value2 = ((System.EventHandler<GetUserIdFromNameCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A handler added twice runs twice per completion, because Combine keeps
                    // duplicates.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserIdFromNameCompletedEventArgs>>(ref this.getUserIdFromNameCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> inValue = this.getUserIdFromNameCompleted;
                System.EventHandler<GetUserIdFromNameCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetUserIdFromNameCompletedEventArgs> value2 = ((System.EventHandler<GetUserIdFromNameCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Each remove undoes one matching add. Two adds therefore need two removes
                    // before the handler stops running.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetUserIdFromNameCompletedEventArgs>>(ref this.getUserIdFromNameCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetScenarioFromUserId.
        /// </summary>
        public event System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> GetScenarioFromUserIdCompleted {
            add {
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> inValue = this.getScenarioFromUserIdCompleted;
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> value2 = ((System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The swap succeeds only against the exact snapshot taken, so concurrent
                    // changes are merged by retrying.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>>(ref this.getScenarioFromUserIdCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> inValue = this.getScenarioFromUserIdCompleted;
                System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetScenarioFromUserIdCompletedEventArgs> value2 = ((System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // When the last handler is removed, the field goes back to null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioFromUserIdCompletedEventArgs>>(ref this.getScenarioFromUserIdCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetScenario.
        /// </summary>
        public event System.EventHandler<GetScenarioCompletedEventArgs> GetScenarioCompleted {
            add {
                System.EventHandler<GetScenarioCompletedEventArgs> inValue = this.getScenarioCompleted;
                System.EventHandler<GetScenarioCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetScenarioCompletedEventArgs> value2 = ((System.EventHandler<GetScenarioCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The combined list is rebuilt on each retry, because an earlier build may
                    // rest on a stale snapshot.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioCompletedEventArgs>>(ref this.getScenarioCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetScenarioCompletedEventArgs> inValue = this.getScenarioCompleted;
                System.EventHandler<GetScenarioCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetScenarioCompletedEventArgs> value2 = ((System.EventHandler<GetScenarioCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Unsubscribing an absent handler is harmless and leaves the list as it was.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetScenarioCompletedEventArgs>>(ref this.getScenarioCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkill.
        /// </summary>
        public event System.EventHandler<GetSkillCompletedEventArgs> GetSkillCompleted {
            add {
                System.EventHandler<GetSkillCompletedEventArgs> inValue = this.getSkillCompleted;
                System.EventHandler<GetSkillCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillCompletedEventArgs> value2 = ((System.EventHandler<GetSkillCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // This uses the same lock-free add, and retries only when another thread raced
                    // this one.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillCompletedEventArgs>>(ref this.getSkillCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetSkillCompletedEventArgs> inValue = this.getSkillCompleted;
                System.EventHandler<GetSkillCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillCompletedEventArgs> value2 = ((System.EventHandler<GetSkillCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // This uses the same lock-free remove. Only the last matching occurrence is
                    // taken out.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillCompletedEventArgs>>(ref this.getSkillCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkills.
        /// </summary>
        public event System.EventHandler<GetSkillsCompletedEventArgs> GetSkillsCompleted {
            add {
                System.EventHandler<GetSkillsCompletedEventArgs> inValue = this.getSkillsCompleted;
                System.EventHandler<GetSkillsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillsCompletedEventArgs> value2 = ((System.EventHandler<GetSkillsCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A null value leaves the subscription list unchanged.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsCompletedEventArgs>>(ref this.getSkillsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetSkillsCompletedEventArgs> inValue = this.getSkillsCompleted;
                System.EventHandler<GetSkillsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillsCompletedEventArgs> value2 = ((System.EventHandler<GetSkillsCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Removing the only handler sets the field to null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsCompletedEventArgs>>(ref this.getSkillsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterSkill.
        /// </summary>
        public event System.EventHandler<GetCharacterSkillCompletedEventArgs> GetCharacterSkillCompleted {
            add {
                System.EventHandler<GetCharacterSkillCompletedEventArgs> inValue = this.getCharacterSkillCompleted;
                System.EventHandler<GetCharacterSkillCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterSkillCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterSkillCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The loop guarantees that a concurrent subscription on another thread is kept
                    // alongside this one.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillCompletedEventArgs>>(ref this.getCharacterSkillCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterSkillCompletedEventArgs> inValue = this.getCharacterSkillCompleted;
                System.EventHandler<GetCharacterSkillCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterSkillCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterSkillCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // A handler that is not in the list leaves the field as it was.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillCompletedEventArgs>>(ref this.getCharacterSkillCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterSkills.
        /// </summary>
        public event System.EventHandler<GetCharacterSkillsCompletedEventArgs> GetCharacterSkillsCompleted {
            add {
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> inValue = this.getCharacterSkillsCompleted;
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterSkillsCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterSkillsCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A failed exchange returns the newer list, and the next pass combines with
                    // that list.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillsCompletedEventArgs>>(ref this.getCharacterSkillsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> inValue = this.getCharacterSkillsCompleted;
                System.EventHandler<GetCharacterSkillsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterSkillsCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterSkillsCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Duplicates are removed one at a time, starting from the most recently added.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterSkillsCompletedEventArgs>>(ref this.getCharacterSkillsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItemsFromCreator.
        /// </summary>
        public event System.EventHandler<GetItemsFromCreatorCompletedEventArgs> GetItemsFromCreatorCompleted {
            add {
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> inValue = this.getItemsFromCreatorCompleted;
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemsFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetItemsFromCreatorCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // This uses the same compare-and-swap add as the other events, with no lock.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsFromCreatorCompletedEventArgs>>(ref this.getItemsFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> inValue = this.getItemsFromCreatorCompleted;
                System.EventHandler<GetItemsFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemsFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetItemsFromCreatorCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // The remove is also compare-and-swap. An absent handler changes nothing.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsFromCreatorCompletedEventArgs>>(ref this.getItemsFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetSkillsFromCreator.
        /// </summary>
        public event System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> GetSkillsFromCreatorCompleted {
            add {
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> inValue = this.getSkillsFromCreatorCompleted;
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The loop retries until the field still matches the snapshot at the moment of
                    // the swap.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>>(ref this.getSkillsFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> inValue = this.getSkillsFromCreatorCompleted;
                System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSkillsFromCreatorCompletedEventArgs> value2 = ((System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Removing the last handler leaves null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetSkillsFromCreatorCompletedEventArgs>>(ref this.getSkillsFromCreatorCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItem.
        /// </summary>
        public event System.EventHandler<GetItemCompletedEventArgs> GetItemCompleted {
            add {
                System.EventHandler<GetItemCompletedEventArgs> inValue = this.getItemCompleted;
                System.EventHandler<GetItemCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemCompletedEventArgs> value2 = ((System.EventHandler<GetItemCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // Adding a handler twice makes it run twice on each completion.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemCompletedEventArgs>>(ref this.getItemCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetItemCompletedEventArgs> inValue = this.getItemCompleted;
                System.EventHandler<GetItemCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemCompletedEventArgs> value2 = ((System.EventHandler<GetItemCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // One remove clears one copy of the handler.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemCompletedEventArgs>>(ref this.getItemCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterItem.
        /// </summary>
        public event System.EventHandler<GetCharacterItemCompletedEventArgs> GetCharacterItemCompleted {
            add {
                System.EventHandler<GetCharacterItemCompletedEventArgs> inValue = this.getCharacterItemCompleted;
                System.EventHandler<GetCharacterItemCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterItemCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterItemCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A concurrent change by another thread forces a rebuild from the returned
                    // list.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemCompletedEventArgs>>(ref this.getCharacterItemCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterItemCompletedEventArgs> inValue = this.getCharacterItemCompleted;
                System.EventHandler<GetCharacterItemCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterItemCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterItemCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // An unknown handler passes through unchanged.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemCompletedEventArgs>>(ref this.getCharacterItemCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetCharacterItems.
        /// </summary>
        public event System.EventHandler<GetCharacterItemsCompletedEventArgs> GetCharacterItemsCompleted {
            add {
                System.EventHandler<GetCharacterItemsCompletedEventArgs> inValue = this.getCharacterItemsCompleted;
                System.EventHandler<GetCharacterItemsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterItemsCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterItemsCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // This uses the same atomic add, so no subscriber is lost under contention.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemsCompletedEventArgs>>(ref this.getCharacterItemsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetCharacterItemsCompletedEventArgs> inValue = this.getCharacterItemsCompleted;
                System.EventHandler<GetCharacterItemsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetCharacterItemsCompletedEventArgs> value2 = ((System.EventHandler<GetCharacterItemsCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Clearing the only handler sets the field back to null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCharacterItemsCompletedEventArgs>>(ref this.getCharacterItemsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetItems.
        /// </summary>
        public event System.EventHandler<GetItemsCompletedEventArgs> GetItemsCompleted {
            add {
                System.EventHandler<GetItemsCompletedEventArgs> inValue = this.getItemsCompleted;
                System.EventHandler<GetItemsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemsCompletedEventArgs> value2 = ((System.EventHandler<GetItemsCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // The retry loop keeps adds from other threads that land between the read and
                    // the swap.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsCompletedEventArgs>>(ref this.getItemsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetItemsCompletedEventArgs> inValue = this.getItemsCompleted;
                System.EventHandler<GetItemsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetItemsCompletedEventArgs> value2 = ((System.EventHandler<GetItemsCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // Removing a handler that is not subscribed leaves the list unchanged.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetItemsCompletedEventArgs>>(ref this.getItemsCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }

        /// <summary>
        /// Se produce cuando se completa la operaci¢n GetRoomCharacter.
        /// </summary>
        public event System.EventHandler<GetRoomCharacterCompletedEventArgs> GetRoomCharacterCompleted {
            add {
                System.EventHandler<GetRoomCharacterCompletedEventArgs> inValue = this.getRoomCharacterCompleted;
                System.EventHandler<GetRoomCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetRoomCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetRoomCharacterCompletedEventArgs>)(System.Delegate.Combine(comparand, value)));
                    // A null value leaves the list unchanged. A duplicate handler is kept and runs
                    // twice.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetRoomCharacterCompletedEventArgs>>(ref this.getRoomCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
            remove {
                System.EventHandler<GetRoomCharacterCompletedEventArgs> inValue = this.getRoomCharacterCompleted;
                System.EventHandler<GetRoomCharacterCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetRoomCharacterCompletedEventArgs> value2 = ((System.EventHandler<GetRoomCharacterCompletedEventArgs>)(System.Delegate.Remove(comparand, value)));
                    // The last occurrence of value is removed, and removing the only handler
                    // leaves null.
                    inValue = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetRoomCharacterCompletedEventArgs>>(ref this.getRoomCharacterCompleted, value2, comparand);
                } while ((inValue != comparand));
            }
        }
    }
}
