namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<questnotesWebSite.ServiceReference1.IQuestNotesService>, questnotesWebSite.ServiceReference1.IQuestNotesService {

        public event System.EventHandler<GetPartyCompletedEventArgs> GetPartyCompleted {
            add {
                System.EventHandler<GetPartyCompletedEventArgs> current = getPartyCompleted;
                System.EventHandler<GetPartyCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetPartyCompletedEventArgs> combined = (System.EventHandler<GetPartyCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPartyCompletedEventArgs>>(ref getPartyCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<GetPartyCompletedEventArgs> current = getPartyCompleted;
                System.EventHandler<GetPartyCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<GetPartyCompletedEventArgs> combined = (System.EventHandler<GetPartyCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPartyCompletedEventArgs>>(ref getPartyCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted {
            add {
                System.EventHandler<ValidateUserCompletedEventArgs> current = validateUserCompleted;
                System.EventHandler<ValidateUserCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ValidateUserCompletedEventArgs> combined = (System.EventHandler<ValidateUserCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserCompletedEventArgs>>(ref validateUserCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<ValidateUserCompletedEventArgs> current = validateUserCompleted;
                System.EventHandler<ValidateUserCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ValidateUserCompletedEventArgs> combined = (System.EventHandler<ValidateUserCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserCompletedEventArgs>>(ref validateUserCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<ValidateUserKeyCompletedEventArgs> ValidateUserKeyCompleted {
            add {
                System.EventHandler<ValidateUserKeyCompletedEventArgs> current = validateUserKeyCompleted;
                System.EventHandler<ValidateUserKeyCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ValidateUserKeyCompletedEventArgs> combined = (System.EventHandler<ValidateUserKeyCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserKeyCompletedEventArgs>>(ref validateUserKeyCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<ValidateUserKeyCompletedEventArgs> current = validateUserKeyCompleted;
                System.EventHandler<ValidateUserKeyCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ValidateUserKeyCompletedEventArgs> combined = (System.EventHandler<ValidateUserKeyCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserKeyCompletedEventArgs>>(ref validateUserKeyCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted {
            add {
                System.EventHandler<LoginCompletedEventArgs> current = loginCompleted;
                System.EventHandler<LoginCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LoginCompletedEventArgs> combined = (System.EventHandler<LoginCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoginCompletedEventArgs>>(ref loginCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<LoginCompletedEventArgs> current = loginCompleted;
                System.EventHandler<LoginCompletedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LoginCompletedEventArgs> combined = (System.EventHandler<LoginCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoginCompletedEventArgs>>(ref loginCompleted, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<UpdateBoardDataReceivedEventArgs> UpdateBoardDataReceived {
            add {
                System.EventHandler<UpdateBoardDataReceivedEventArgs> current = updateBoardDataReceived;
                System.EventHandler<UpdateBoardDataReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<UpdateBoardDataReceivedEventArgs> combined = (System.EventHandler<UpdateBoardDataReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<UpdateBoardDataReceivedEventArgs>>(ref updateBoardDataReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<UpdateBoardDataReceivedEventArgs> current = updateBoardDataReceived;
                System.EventHandler<UpdateBoardDataReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<UpdateBoardDataReceivedEventArgs> combined = (System.EventHandler<UpdateBoardDataReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<UpdateBoardDataReceivedEventArgs>>(ref updateBoardDataReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<ShowBoardCharacterReceivedEventArgs> ShowBoardCharacterReceived {
            add {
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> current = showBoardCharacterReceived;
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ShowBoardCharacterReceivedEventArgs> combined = (System.EventHandler<ShowBoardCharacterReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ShowBoardCharacterReceivedEventArgs>>(ref showBoardCharacterReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> current = showBoardCharacterReceived;
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ShowBoardCharacterReceivedEventArgs> combined = (System.EventHandler<ShowBoardCharacterReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ShowBoardCharacterReceivedEventArgs>>(ref showBoardCharacterReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<DeleteBoardCharacterReceivedEventArgs> DeleteBoardCharacterReceived {
            add {
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> current = deleteBoardCharacterReceived;
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DeleteBoardCharacterReceivedEventArgs> combined = (System.EventHandler<DeleteBoardCharacterReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeleteBoardCharacterReceivedEventArgs>>(ref deleteBoardCharacterReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> current = deleteBoardCharacterReceived;
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DeleteBoardCharacterReceivedEventArgs> combined = (System.EventHandler<DeleteBoardCharacterReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeleteBoardCharacterReceivedEventArgs>>(ref deleteBoardCharacterReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> CharacterChangedBoardObjectReceived {
            add {
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> current = characterChangedBoardObjectReceived;
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> combined = (System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>>(ref characterChangedBoardObjectReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> current = characterChangedBoardObjectReceived;
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> combined = (System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>>(ref characterChangedBoardObjectReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<PickItemReceivedEventArgs> PickItemReceived {
            add {
                System.EventHandler<PickItemReceivedEventArgs> current = pickItemReceived;
                System.EventHandler<PickItemReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<PickItemReceivedEventArgs> combined = (System.EventHandler<PickItemReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<PickItemReceivedEventArgs>>(ref pickItemReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<PickItemReceivedEventArgs> current = pickItemReceived;
                System.EventHandler<PickItemReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<PickItemReceivedEventArgs> combined = (System.EventHandler<PickItemReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<PickItemReceivedEventArgs>>(ref pickItemReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<AcceptInviteReceivedEventArgs> AcceptInviteReceived {
            add {
                System.EventHandler<AcceptInviteReceivedEventArgs> current = acceptInviteReceived;
                System.EventHandler<AcceptInviteReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<AcceptInviteReceivedEventArgs> combined = (System.EventHandler<AcceptInviteReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<AcceptInviteReceivedEventArgs>>(ref acceptInviteReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<AcceptInviteReceivedEventArgs> current = acceptInviteReceived;
                System.EventHandler<AcceptInviteReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<AcceptInviteReceivedEventArgs> combined = (System.EventHandler<AcceptInviteReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<AcceptInviteReceivedEventArgs>>(ref acceptInviteReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<LeavePartyReceivedEventArgs> LeavePartyReceived {
            add {
                System.EventHandler<LeavePartyReceivedEventArgs> current = leavePartyReceived;
                System.EventHandler<LeavePartyReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LeavePartyReceivedEventArgs> combined = (System.EventHandler<LeavePartyReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LeavePartyReceivedEventArgs>>(ref leavePartyReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<LeavePartyReceivedEventArgs> current = leavePartyReceived;
                System.EventHandler<LeavePartyReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LeavePartyReceivedEventArgs> combined = (System.EventHandler<LeavePartyReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LeavePartyReceivedEventArgs>>(ref leavePartyReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<InviteReceivedEventArgs> InviteReceived {
            add {
                System.EventHandler<InviteReceivedEventArgs> current = inviteReceived;
                System.EventHandler<InviteReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<InviteReceivedEventArgs> combined = (System.EventHandler<InviteReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<InviteReceivedEventArgs>>(ref inviteReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<InviteReceivedEventArgs> current = inviteReceived;
                System.EventHandler<InviteReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<InviteReceivedEventArgs> combined = (System.EventHandler<InviteReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<InviteReceivedEventArgs>>(ref inviteReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<CancelReceivedEventArgs> CancelReceived {
            add {
                System.EventHandler<CancelReceivedEventArgs> current = cancelReceived;
                System.EventHandler<CancelReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CancelReceivedEventArgs> combined = (System.EventHandler<CancelReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CancelReceivedEventArgs>>(ref cancelReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<CancelReceivedEventArgs> current = cancelReceived;
                System.EventHandler<CancelReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CancelReceivedEventArgs> combined = (System.EventHandler<CancelReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<CancelReceivedEventArgs>>(ref cancelReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<TradeOrderReceivedEventArgs> TradeOrderReceived {
            add {
                System.EventHandler<TradeOrderReceivedEventArgs> current = tradeOrderReceived;
                System.EventHandler<TradeOrderReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<TradeOrderReceivedEventArgs> combined = (System.EventHandler<TradeOrderReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<TradeOrderReceivedEventArgs>>(ref tradeOrderReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<TradeOrderReceivedEventArgs> current = tradeOrderReceived;
                System.EventHandler<TradeOrderReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<TradeOrderReceivedEventArgs> combined = (System.EventHandler<TradeOrderReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<TradeOrderReceivedEventArgs>>(ref tradeOrderReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<DemandEventPositionReceivedEventArgs> DemandEventPositionReceived {
            add {
                System.EventHandler<DemandEventPositionReceivedEventArgs> current = demandEventPositionReceived;
                System.EventHandler<DemandEventPositionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DemandEventPositionReceivedEventArgs> combined = (System.EventHandler<DemandEventPositionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandEventPositionReceivedEventArgs>>(ref demandEventPositionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<DemandEventPositionReceivedEventArgs> current = demandEventPositionReceived;
                System.EventHandler<DemandEventPositionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DemandEventPositionReceivedEventArgs> combined = (System.EventHandler<DemandEventPositionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandEventPositionReceivedEventArgs>>(ref demandEventPositionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<DemandReactionReceivedEventArgs> DemandReactionReceived {
            add {
                System.EventHandler<DemandReactionReceivedEventArgs> current = demandReactionReceived;
                System.EventHandler<DemandReactionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DemandReactionReceivedEventArgs> combined = (System.EventHandler<DemandReactionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandReactionReceivedEventArgs>>(ref demandReactionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<DemandReactionReceivedEventArgs> current = demandReactionReceived;
                System.EventHandler<DemandReactionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DemandReactionReceivedEventArgs> combined = (System.EventHandler<DemandReactionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandReactionReceivedEventArgs>>(ref demandReactionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<QuestStateChangedReceivedEventArgs> QuestStateChangedReceived {
            add {
                System.EventHandler<QuestStateChangedReceivedEventArgs> current = questStateChangedReceived;
                System.EventHandler<QuestStateChangedReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<QuestStateChangedReceivedEventArgs> combined = (System.EventHandler<QuestStateChangedReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<QuestStateChangedReceivedEventArgs>>(ref questStateChangedReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<QuestStateChangedReceivedEventArgs> current = questStateChangedReceived;
                System.EventHandler<QuestStateChangedReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<QuestStateChangedReceivedEventArgs> combined = (System.EventHandler<QuestStateChangedReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<QuestStateChangedReceivedEventArgs>>(ref questStateChangedReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<ResultNotifyReceivedEventArgs> ResultNotifyReceived {
            add {
                System.EventHandler<ResultNotifyReceivedEventArgs> current = resultNotifyReceived;
                System.EventHandler<ResultNotifyReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ResultNotifyReceivedEventArgs> combined = (System.EventHandler<ResultNotifyReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ResultNotifyReceivedEventArgs>>(ref resultNotifyReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<ResultNotifyReceivedEventArgs> current = resultNotifyReceived;
                System.EventHandler<ResultNotifyReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ResultNotifyReceivedEventArgs> combined = (System.EventHandler<ResultNotifyReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<ResultNotifyReceivedEventArgs>>(ref resultNotifyReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<LoadEventPositionReceivedEventArgs> LoadEventPositionReceived {
            add {
                System.EventHandler<LoadEventPositionReceivedEventArgs> current = loadEventPositionReceived;
                System.EventHandler<LoadEventPositionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LoadEventPositionReceivedEventArgs> combined = (System.EventHandler<LoadEventPositionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoadEventPositionReceivedEventArgs>>(ref loadEventPositionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
            remove {
                System.EventHandler<LoadEventPositionReceivedEventArgs> current = loadEventPositionReceived;
                System.EventHandler<LoadEventPositionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<LoadEventPositionReceivedEventArgs> combined = (System.EventHandler<LoadEventPositionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoadEventPositionReceivedEventArgs>>(ref loadEventPositionReceived, combined, previous);
                } while (!((object)current == (object)previous));
            }
        }

        public event System.EventHandler<NotifyCharacterActionReceivedEventArgs> NotifyCharacterActionReceived {
            add {
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> current = notifyCharacterActionReceived;
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<NotifyCharacterActionReceivedEventArgs> combined = (System.EventHandler<NotifyCharacterActionReceivedEventArgs>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref notifyCharacterActionReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> current = notifyCharacterActionReceived;
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<NotifyCharacterActionReceivedEventArgs> combined = (System.EventHandler<NotifyCharacterActionReceivedEventArgs>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref notifyCharacterActionReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event System.EventHandler<ChangeRoomStatusReceivedEventArgs> ChangeRoomStatusReceived {
            add {
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> current = changeRoomStatusReceived;
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ChangeRoomStatusReceivedEventArgs> combined = (System.EventHandler<ChangeRoomStatusReceivedEventArgs>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref changeRoomStatusReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> current = changeRoomStatusReceived;
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<ChangeRoomStatusReceivedEventArgs> combined = (System.EventHandler<ChangeRoomStatusReceivedEventArgs>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref changeRoomStatusReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event System.EventHandler<JoinRoomReceivedEventArgs> JoinRoomReceived {
            add {
                System.EventHandler<JoinRoomReceivedEventArgs> current = joinRoomReceived;
                System.EventHandler<JoinRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<JoinRoomReceivedEventArgs> combined = (System.EventHandler<JoinRoomReceivedEventArgs>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref joinRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<JoinRoomReceivedEventArgs> current = joinRoomReceived;
                System.EventHandler<JoinRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<JoinRoomReceivedEventArgs> combined = (System.EventHandler<JoinRoomReceivedEventArgs>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref joinRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event System.EventHandler<DestroyRoomReceivedEventArgs> DestroyRoomReceived {
            add {
                System.EventHandler<DestroyRoomReceivedEventArgs> current = destroyRoomReceived;
                System.EventHandler<DestroyRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DestroyRoomReceivedEventArgs> combined = (System.EventHandler<DestroyRoomReceivedEventArgs>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref destroyRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<DestroyRoomReceivedEventArgs> current = destroyRoomReceived;
                System.EventHandler<DestroyRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<DestroyRoomReceivedEventArgs> combined = (System.EventHandler<DestroyRoomReceivedEventArgs>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref destroyRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event System.EventHandler<CreatedRoomReceivedEventArgs> CreatedRoomReceived {
            add {
                System.EventHandler<CreatedRoomReceivedEventArgs> current = createdRoomReceived;
                System.EventHandler<CreatedRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CreatedRoomReceivedEventArgs> combined = (System.EventHandler<CreatedRoomReceivedEventArgs>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref createdRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<CreatedRoomReceivedEventArgs> current = createdRoomReceived;
                System.EventHandler<CreatedRoomReceivedEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<CreatedRoomReceivedEventArgs> combined = (System.EventHandler<CreatedRoomReceivedEventArgs>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref createdRoomReceived, combined, previous);
                } while ((object)current != (object)previous);
            }
        }
    }
}
