namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<questnotesWebSite.ServiceReference1.IQuestNotesService>, questnotesWebSite.ServiceReference1.IQuestNotesService {

        public event System.EventHandler<GetPartyCompletedEventArgs> GetPartyCompleted {
            add {
                System.EventHandler<GetPartyCompletedEventArgs> b = getPartyCompleted;
                System.EventHandler<GetPartyCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<GetPartyCompletedEventArgs> d = (System.EventHandler<GetPartyCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPartyCompletedEventArgs>>(ref getPartyCompleted, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<GetPartyCompletedEventArgs> b = getPartyCompleted;
                System.EventHandler<GetPartyCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<GetPartyCompletedEventArgs> d = (System.EventHandler<GetPartyCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPartyCompletedEventArgs>>(ref getPartyCompleted, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted {
            add {
                System.EventHandler<ValidateUserCompletedEventArgs> b = validateUserCompleted;
                System.EventHandler<ValidateUserCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ValidateUserCompletedEventArgs> d = (System.EventHandler<ValidateUserCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserCompletedEventArgs>>(ref validateUserCompleted, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<ValidateUserCompletedEventArgs> b = validateUserCompleted;
                System.EventHandler<ValidateUserCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ValidateUserCompletedEventArgs> d = (System.EventHandler<ValidateUserCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserCompletedEventArgs>>(ref validateUserCompleted, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<ValidateUserKeyCompletedEventArgs> ValidateUserKeyCompleted {
            add {
                System.EventHandler<ValidateUserKeyCompletedEventArgs> b = validateUserKeyCompleted;
                System.EventHandler<ValidateUserKeyCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ValidateUserKeyCompletedEventArgs> d = (System.EventHandler<ValidateUserKeyCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserKeyCompletedEventArgs>>(ref validateUserKeyCompleted, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<ValidateUserKeyCompletedEventArgs> b = validateUserKeyCompleted;
                System.EventHandler<ValidateUserKeyCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ValidateUserKeyCompletedEventArgs> d = (System.EventHandler<ValidateUserKeyCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ValidateUserKeyCompletedEventArgs>>(ref validateUserKeyCompleted, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted {
            add {
                System.EventHandler<LoginCompletedEventArgs> b = loginCompleted;
                System.EventHandler<LoginCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LoginCompletedEventArgs> d = (System.EventHandler<LoginCompletedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoginCompletedEventArgs>>(ref loginCompleted, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<LoginCompletedEventArgs> b = loginCompleted;
                System.EventHandler<LoginCompletedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LoginCompletedEventArgs> d = (System.EventHandler<LoginCompletedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoginCompletedEventArgs>>(ref loginCompleted, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<UpdateBoardDataReceivedEventArgs> UpdateBoardDataReceived {
            add {
                System.EventHandler<UpdateBoardDataReceivedEventArgs> b = updateBoardDataReceived;
                System.EventHandler<UpdateBoardDataReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<UpdateBoardDataReceivedEventArgs> d = (System.EventHandler<UpdateBoardDataReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<UpdateBoardDataReceivedEventArgs>>(ref updateBoardDataReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<UpdateBoardDataReceivedEventArgs> b = updateBoardDataReceived;
                System.EventHandler<UpdateBoardDataReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<UpdateBoardDataReceivedEventArgs> d = (System.EventHandler<UpdateBoardDataReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<UpdateBoardDataReceivedEventArgs>>(ref updateBoardDataReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<ShowBoardCharacterReceivedEventArgs> ShowBoardCharacterReceived {
            add {
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> b = showBoardCharacterReceived;
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ShowBoardCharacterReceivedEventArgs> d = (System.EventHandler<ShowBoardCharacterReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ShowBoardCharacterReceivedEventArgs>>(ref showBoardCharacterReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> b = showBoardCharacterReceived;
                System.EventHandler<ShowBoardCharacterReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ShowBoardCharacterReceivedEventArgs> d = (System.EventHandler<ShowBoardCharacterReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ShowBoardCharacterReceivedEventArgs>>(ref showBoardCharacterReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<DeleteBoardCharacterReceivedEventArgs> DeleteBoardCharacterReceived {
            add {
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> b = deleteBoardCharacterReceived;
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DeleteBoardCharacterReceivedEventArgs> d = (System.EventHandler<DeleteBoardCharacterReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeleteBoardCharacterReceivedEventArgs>>(ref deleteBoardCharacterReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> b = deleteBoardCharacterReceived;
                System.EventHandler<DeleteBoardCharacterReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DeleteBoardCharacterReceivedEventArgs> d = (System.EventHandler<DeleteBoardCharacterReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeleteBoardCharacterReceivedEventArgs>>(ref deleteBoardCharacterReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> CharacterChangedBoardObjectReceived {
            add {
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> b = characterChangedBoardObjectReceived;
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> d = (System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>>(ref characterChangedBoardObjectReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> b = characterChangedBoardObjectReceived;
                System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> d = (System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs>>(ref characterChangedBoardObjectReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<PickItemReceivedEventArgs> PickItemReceived {
            add {
                System.EventHandler<PickItemReceivedEventArgs> b = pickItemReceived;
                System.EventHandler<PickItemReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<PickItemReceivedEventArgs> d = (System.EventHandler<PickItemReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<PickItemReceivedEventArgs>>(ref pickItemReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<PickItemReceivedEventArgs> b = pickItemReceived;
                System.EventHandler<PickItemReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<PickItemReceivedEventArgs> d = (System.EventHandler<PickItemReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<PickItemReceivedEventArgs>>(ref pickItemReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<AcceptInviteReceivedEventArgs> AcceptInviteReceived {
            add {
                System.EventHandler<AcceptInviteReceivedEventArgs> b = acceptInviteReceived;
                System.EventHandler<AcceptInviteReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<AcceptInviteReceivedEventArgs> d = (System.EventHandler<AcceptInviteReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<AcceptInviteReceivedEventArgs>>(ref acceptInviteReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<AcceptInviteReceivedEventArgs> b = acceptInviteReceived;
                System.EventHandler<AcceptInviteReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<AcceptInviteReceivedEventArgs> d = (System.EventHandler<AcceptInviteReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<AcceptInviteReceivedEventArgs>>(ref acceptInviteReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<LeavePartyReceivedEventArgs> LeavePartyReceived {
            add {
                System.EventHandler<LeavePartyReceivedEventArgs> b = leavePartyReceived;
                System.EventHandler<LeavePartyReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LeavePartyReceivedEventArgs> d = (System.EventHandler<LeavePartyReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LeavePartyReceivedEventArgs>>(ref leavePartyReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<LeavePartyReceivedEventArgs> b = leavePartyReceived;
                System.EventHandler<LeavePartyReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LeavePartyReceivedEventArgs> d = (System.EventHandler<LeavePartyReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LeavePartyReceivedEventArgs>>(ref leavePartyReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<InviteReceivedEventArgs> InviteReceived {
            add {
                System.EventHandler<InviteReceivedEventArgs> b = inviteReceived;
                System.EventHandler<InviteReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<InviteReceivedEventArgs> d = (System.EventHandler<InviteReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<InviteReceivedEventArgs>>(ref inviteReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<InviteReceivedEventArgs> b = inviteReceived;
                System.EventHandler<InviteReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<InviteReceivedEventArgs> d = (System.EventHandler<InviteReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<InviteReceivedEventArgs>>(ref inviteReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<CancelReceivedEventArgs> CancelReceived {
            add {
                System.EventHandler<CancelReceivedEventArgs> b = cancelReceived;
                System.EventHandler<CancelReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CancelReceivedEventArgs> d = (System.EventHandler<CancelReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<CancelReceivedEventArgs>>(ref cancelReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<CancelReceivedEventArgs> b = cancelReceived;
                System.EventHandler<CancelReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CancelReceivedEventArgs> d = (System.EventHandler<CancelReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<CancelReceivedEventArgs>>(ref cancelReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<TradeOrderReceivedEventArgs> TradeOrderReceived {
            add {
                System.EventHandler<TradeOrderReceivedEventArgs> b = tradeOrderReceived;
                System.EventHandler<TradeOrderReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<TradeOrderReceivedEventArgs> d = (System.EventHandler<TradeOrderReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<TradeOrderReceivedEventArgs>>(ref tradeOrderReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<TradeOrderReceivedEventArgs> b = tradeOrderReceived;
                System.EventHandler<TradeOrderReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<TradeOrderReceivedEventArgs> d = (System.EventHandler<TradeOrderReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<TradeOrderReceivedEventArgs>>(ref tradeOrderReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<DemandEventPositionReceivedEventArgs> DemandEventPositionReceived {
            add {
                System.EventHandler<DemandEventPositionReceivedEventArgs> b = demandEventPositionReceived;
                System.EventHandler<DemandEventPositionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DemandEventPositionReceivedEventArgs> d = (System.EventHandler<DemandEventPositionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandEventPositionReceivedEventArgs>>(ref demandEventPositionReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<DemandEventPositionReceivedEventArgs> b = demandEventPositionReceived;
                System.EventHandler<DemandEventPositionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DemandEventPositionReceivedEventArgs> d = (System.EventHandler<DemandEventPositionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandEventPositionReceivedEventArgs>>(ref demandEventPositionReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<DemandReactionReceivedEventArgs> DemandReactionReceived {
            add {
                System.EventHandler<DemandReactionReceivedEventArgs> b = demandReactionReceived;
                System.EventHandler<DemandReactionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DemandReactionReceivedEventArgs> d = (System.EventHandler<DemandReactionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandReactionReceivedEventArgs>>(ref demandReactionReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<DemandReactionReceivedEventArgs> b = demandReactionReceived;
                System.EventHandler<DemandReactionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DemandReactionReceivedEventArgs> d = (System.EventHandler<DemandReactionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<DemandReactionReceivedEventArgs>>(ref demandReactionReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<QuestStateChangedReceivedEventArgs> QuestStateChangedReceived {
            add {
                System.EventHandler<QuestStateChangedReceivedEventArgs> b = questStateChangedReceived;
                System.EventHandler<QuestStateChangedReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<QuestStateChangedReceivedEventArgs> d = (System.EventHandler<QuestStateChangedReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<QuestStateChangedReceivedEventArgs>>(ref questStateChangedReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<QuestStateChangedReceivedEventArgs> b = questStateChangedReceived;
                System.EventHandler<QuestStateChangedReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<QuestStateChangedReceivedEventArgs> d = (System.EventHandler<QuestStateChangedReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<QuestStateChangedReceivedEventArgs>>(ref questStateChangedReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<ResultNotifyReceivedEventArgs> ResultNotifyReceived {
            add {
                System.EventHandler<ResultNotifyReceivedEventArgs> b = resultNotifyReceived;
                System.EventHandler<ResultNotifyReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ResultNotifyReceivedEventArgs> d = (System.EventHandler<ResultNotifyReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ResultNotifyReceivedEventArgs>>(ref resultNotifyReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<ResultNotifyReceivedEventArgs> b = resultNotifyReceived;
                System.EventHandler<ResultNotifyReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ResultNotifyReceivedEventArgs> d = (System.EventHandler<ResultNotifyReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<ResultNotifyReceivedEventArgs>>(ref resultNotifyReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<LoadEventPositionReceivedEventArgs> LoadEventPositionReceived {
            add {
                System.EventHandler<LoadEventPositionReceivedEventArgs> b = loadEventPositionReceived;
                System.EventHandler<LoadEventPositionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LoadEventPositionReceivedEventArgs> d = (System.EventHandler<LoadEventPositionReceivedEventArgs>)(object)System.Delegate.Combine((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoadEventPositionReceivedEventArgs>>(ref loadEventPositionReceived, d, c);
                } while (!((object)b == (object)c));
            }
            remove {
                System.EventHandler<LoadEventPositionReceivedEventArgs> b = loadEventPositionReceived;
                System.EventHandler<LoadEventPositionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<LoadEventPositionReceivedEventArgs> d = (System.EventHandler<LoadEventPositionReceivedEventArgs>)(object)System.Delegate.Remove((System.Delegate)c, (System.Delegate)value);
                    b = System.Threading.Interlocked.CompareExchange<System.EventHandler<LoadEventPositionReceivedEventArgs>>(ref loadEventPositionReceived, d, c);
                } while (!((object)b == (object)c));
            }
        }

        public event System.EventHandler<NotifyCharacterActionReceivedEventArgs> NotifyCharacterActionReceived {
            add {
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> b = notifyCharacterActionReceived;
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<NotifyCharacterActionReceivedEventArgs> d = (System.EventHandler<NotifyCharacterActionReceivedEventArgs>)System.Delegate.Combine(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref notifyCharacterActionReceived, d, c);
                } while ((object)b != (object)c);
            }
            remove {
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> b = notifyCharacterActionReceived;
                System.EventHandler<NotifyCharacterActionReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<NotifyCharacterActionReceivedEventArgs> d = (System.EventHandler<NotifyCharacterActionReceivedEventArgs>)System.Delegate.Remove(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref notifyCharacterActionReceived, d, c);
                } while ((object)b != (object)c);
            }
        }

        public event System.EventHandler<ChangeRoomStatusReceivedEventArgs> ChangeRoomStatusReceived {
            add {
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> b = changeRoomStatusReceived;
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ChangeRoomStatusReceivedEventArgs> d = (System.EventHandler<ChangeRoomStatusReceivedEventArgs>)System.Delegate.Combine(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref changeRoomStatusReceived, d, c);
                } while ((object)b != (object)c);
            }
            remove {
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> b = changeRoomStatusReceived;
                System.EventHandler<ChangeRoomStatusReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<ChangeRoomStatusReceivedEventArgs> d = (System.EventHandler<ChangeRoomStatusReceivedEventArgs>)System.Delegate.Remove(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref changeRoomStatusReceived, d, c);
                } while ((object)b != (object)c);
            }
        }

        public event System.EventHandler<JoinRoomReceivedEventArgs> JoinRoomReceived {
            add {
                System.EventHandler<JoinRoomReceivedEventArgs> b = joinRoomReceived;
                System.EventHandler<JoinRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<JoinRoomReceivedEventArgs> d = (System.EventHandler<JoinRoomReceivedEventArgs>)System.Delegate.Combine(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref joinRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
            remove {
                System.EventHandler<JoinRoomReceivedEventArgs> b = joinRoomReceived;
                System.EventHandler<JoinRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<JoinRoomReceivedEventArgs> d = (System.EventHandler<JoinRoomReceivedEventArgs>)System.Delegate.Remove(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref joinRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
        }

        public event System.EventHandler<DestroyRoomReceivedEventArgs> DestroyRoomReceived {
            add {
                System.EventHandler<DestroyRoomReceivedEventArgs> b = destroyRoomReceived;
                System.EventHandler<DestroyRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DestroyRoomReceivedEventArgs> d = (System.EventHandler<DestroyRoomReceivedEventArgs>)System.Delegate.Combine(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref destroyRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
            remove {
                System.EventHandler<DestroyRoomReceivedEventArgs> b = destroyRoomReceived;
                System.EventHandler<DestroyRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<DestroyRoomReceivedEventArgs> d = (System.EventHandler<DestroyRoomReceivedEventArgs>)System.Delegate.Remove(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref destroyRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
        }

        public event System.EventHandler<CreatedRoomReceivedEventArgs> CreatedRoomReceived {
            add {
                System.EventHandler<CreatedRoomReceivedEventArgs> b = createdRoomReceived;
                System.EventHandler<CreatedRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CreatedRoomReceivedEventArgs> d = (System.EventHandler<CreatedRoomReceivedEventArgs>)System.Delegate.Combine(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref createdRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
            remove {
                System.EventHandler<CreatedRoomReceivedEventArgs> b = createdRoomReceived;
                System.EventHandler<CreatedRoomReceivedEventArgs> c;
                do {
                    c = b;
                    System.EventHandler<CreatedRoomReceivedEventArgs> d = (System.EventHandler<CreatedRoomReceivedEventArgs>)System.Delegate.Remove(c, value);
                    b = System.Threading.Interlocked.CompareExchange(ref createdRoomReceived, d, c);
                } while ((object)b != (object)c);
            }
        }
    }
}
