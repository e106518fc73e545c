/*
 * ScriptEngine keeps two name-keyed tables: states (IProcedure objects resolved from Stylet's IoC
 * container) and events (ProcedureEvent objects). It fills them by parsing state-machine script
 * text with the ANTLR lexer and parser. BuildStateVisitor runs first and BuildTransitionVisitor
 * runs second, and both receive the same two dictionaries. Events are sent through Stylet's
 * IEventAggregator. The "WithInterupt" variants publish the "Interupt" event before the named
 * event. The manual-editing methods come in pairs: the plain form throws ScriptException, and the
 * Try form reports problems by returning false.
 */
using Antlr4.Runtime;
using Stylet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace ZalmeFen.Procedure
{

    /// <summary>
    /// Can be enumerated two ways: foreach over the engine gives the IProcedure states, and a cast
    /// to IEnumerable&lt;string&gt; gives the state names.
    /// </summary>
    public class ScriptEngine : IEnumerable<IProcedure>, IEnumerable<string>
    {
        /// <summary>
        /// Returns the dictionary's live key collection, so the result reflects states added after
        /// the call.
        /// </summary>
        public IEnumerable<string> GetStateNames()
        {
            return ProcedureDict.Keys;
        }

        /// <summary>
        /// Explicit implementation, so only code that treats the engine as
        /// IEnumerable&lt;string&gt; gets names; a plain foreach binds to the public IProcedure
        /// enumerator below.
        /// </summary>
        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            return ProcedureDict.Keys.GetEnumerator();
        }
        public IEnumerator<IProcedure> GetEnumerator()
        {
            return ProcedureDict.Values.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator also yields the procedures, not the names.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ProcedureDict.Values.GetEnumerator();
        }

        /// <summary>
        /// Unlike a dictionary indexer, an unknown name gives null instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        public IProcedure this[string name]
        {
            get
            {
                return GetState(name);
            }
        }

        /// <summary>
        /// 根据状态名称，获取状态本体
        /// </summary>
        /// <param name="name"></param>
        /// <returns>状态本身或者null（没找到）</returns>
        public IProcedure GetState(string name)
        {
            // A null name still throws, because Dictionary.ContainsKey rejects null keys with
            // ArgumentNullException.
            if (!ProcedureDict.ContainsKey(name))
            {
                return null;
            }
            return ProcedureDict[name];
        }

        /// <summary>
        /// Includes events added implicitly by ConnectState, DeleteTransition, AddEvent and their
        /// Try forms, not only those declared in a script.
        /// </summary>
        public IEnumerable<string> GetEventNames()
        {
            return EventDict.Keys;
        }

        /// <summary>
        /// 根据状态机事件名称，获取状态机事件本体
        /// </summary>
        /// <param name="name"></param>
        /// <returns>状态机事件本身或者null（没找到）</returns>
        public ProcedureEvent GetEvent(string name)
        {
            if (!EventDict.ContainsKey(name))
            {
                return null;
            }
            return EventDict[name];
        }

        /// <summary>
        /// 根据状态机事件名称，发射状态机事件
        /// </summary>
        /// <remarks>
        /// 若未找到事件，则返回
        /// </remarks>
        /// <param name="name"></param>
        public void PublishEvent(string name)
        {
            // An unknown name is ignored silently: nothing is published and the caller gets no
            // signal.
            if (!EventDict.ContainsKey(name))
            {
                return;
            }
            // The aggregator is resolved from IoC on every call; the published message is the
            // shared ProcedureEvent instance stored in EventDict.
            IoC.Get<Stylet.IEventAggregator>().Publish(EventDict[name]);
        }

        /// <summary>
        /// 根据状态机事件名称，先发射中断事件，再发射状态机事件
        /// </summary>
        /// <remarks>
        /// 若未找到事件，则返回
        /// </remarks>
        /// <param name="name"></param>
        public void PublishEventWithInterupt(string name)
        {
            if (!EventDict.ContainsKey(name))
            {
                return;
            }
            // The existence check covers only the requested name. If no "Interupt" event is
            // registered, this indexer throws KeyNotFoundException and nothing is published.
            IoC.Get<Stylet.IEventAggregator>().Publish(EventDict["Interupt"]);
            // Publishing in this order means subscribers see the interrupt before the requested
            // event.
            IoC.Get<Stylet.IEventAggregator>().Publish(EventDict[name]);
        }

        /// <summary>
        /// 根据状态机事件名称，发射状态机事件，并传递上下文信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="eventContext"></param>
        public void PublishEvent<T>(string name, T eventContext)
        {
            if (!EventDict.ContainsKey(name))
            {
                return;
            }
            // The same ProcedureEvent object is reused for every publish of this name, so setting
            // a context changes it for all later publishes.
            ProcedureEvent procedureEvent = EventDict[name];
            // A later PublishEvent(name) without a context does not reset this field, so it sends
            // the same object still carrying the last context set here.
            procedureEvent.EventContext = eventContext;
            IoC.Get<Stylet.IEventAggregator>().Publish(procedureEvent);
        }

        /// <summary>
        /// Same sequence as the non-generic interrupt version, but the context is attached only to
        /// the named event; the "Interupt" event is published unchanged.
        /// </summary>
        public void PublishEventWithInterupt<T>(string name, T eventContext)
        {
            //未找到事件，则返回
            if (!EventDict.ContainsKey(name))
            {
                return;
            }

            //发送中断
            IoC.Get<Stylet.IEventAggregator>().Publish(EventDict["Interupt"]);

            //发送启动
            ProcedureEvent procedureEvent = EventDict[name];
            // Assigned after the interrupt was published, so the interrupt's subscribers cannot
            // observe the new context through this object.
            procedureEvent.EventContext = eventContext;
            IoC.Get<Stylet.IEventAggregator>().Publish(procedureEvent);
        }

        /// <summary>
        /// Both object overloads forward to the generic methods with T fixed to object.
        /// </summary>
        public void PublishEvent(string name, object eventContext)
        {
            PublishEvent<object>(name, eventContext);
        }
        public void PublishEventWithInterupt(string name, object eventContext)
        {
            PublishEventWithInterupt<object>(name, eventContext);
        }
        /// <summary>
        /// An unknown state name is ignored without error.
        /// </summary>
        public void SetInitContext(string name, object initialContext)
        {
            if (!ProcedureDict.ContainsKey(name))
            {
                return;
            }

            ProcedureDict[name].InitialContext = initialContext;
        }



        /// <summary>
        /// Every registered state receives the same context object, and states created after this
        /// call do not get it.
        /// </summary>
        public void SetInitContext(object initialContext)
        {
            foreach (IProcedure procedure in ProcedureDict.Values)
            {
                procedure.InitialContext = initialContext;
            }
        }
        /// <summary>
        /// 根据字符串构建状态图
        /// </summary>
        /// <param name="input">input为输入字符串，为 TransitionScript 脚本字符串</param>
        /// <returns>返回创建结果，成功返回true</returns>
        public bool CreateStateMachine(string input)
        {
            // Lexer, token stream and parser form ANTLR's standard pipeline; parser.machine()
            // parses from the grammar's machine rule, and the resulting tree is walked twice.
            try
            {
                //搭建输入流
                AntlrInputStream stream = new AntlrInputStream(input);
                //搭建词法分析器
                StateMachineScriptLexer lexer = new StateMachineScriptLexer(stream);
                //搭建源码分析器
                CommonTokenStream tokens = new CommonTokenStream(lexer);
                StateMachineScriptParser parser = new StateMachineScriptParser(tokens);
                //用分析器生成 Antlr tree节点
                StateMachineScriptParser.MachineContext machineContext = parser.machine();

                //构建Event标记
                BuildStateVisitor buildEventScriptVisitor = new BuildStateVisitor(EventDict, ProcedureDict);
                // Runs before the transition pass, so the states and events this visitor records
                // are already in the shared dictionaries when BuildTransitionVisitor walks the
                // same tree.
                buildEventScriptVisitor.Visit(machineContext);

                //构建跳转条件
                BuildTransitionVisitor visitor = new BuildTransitionVisitor(EventDict, ProcedureDict);
                visitor.Visit(machineContext);

                // The method reports failure only by exception, so this true is the only value it
                // ever returns.
                return true;
            }
            catch (Exception e)
            {
                // Rethrows the caught exception, so callers see the original exception type rather
                // than a false result.
                throw e;
            }
        }

        /// <summary>
        /// 根据文件构建状态图
        /// </summary>
        /// <param name="path">input为输入文件地址</param>
        /// <returns>返回创建结果，成功返回true</returns>
        public bool CreateStateMachineByFile(string path)
        {
            try
            {
                // The file is opened read-only and read into one string. The using blocks close
                // the reader and stream whether parsing succeeds or throws, and a missing file
                // surfaces as FileNotFoundException.
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return CreateStateMachine(reader.ReadToEnd());
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 根据字符串重构状态机状态跳转
        /// </summary>
        /// <param name="input">为输入字符串，为 TransitionScript 脚本字符串</param>
        /// <returns>返回创建结果，成功返回true</returns>
        public bool Transform(string input)
        {
            // Rebuilds only transitions. No state visitor runs, so ProcedureDict and EventDict
            // keep their current entries and only the links between states are replaced.
            try
            {
                //搭建输入流
                AntlrInputStream stream = new AntlrInputStream(input);
                //搭建词法分析器
                StateMachineScriptLexer lexer = new StateMachineScriptLexer(stream);
                //搭建源码分析器
                CommonTokenStream tokens = new CommonTokenStream(lexer);
                StateMachineScriptParser parser = new StateMachineScriptParser(tokens);
                //用分析器生成 Antlr tree节点
                StateMachineScriptParser.MachineContext machineContext = parser.machine();

                //清楚状态机状态转跳
                foreach (IProcedure procedure in ProcedureDict.Values)
                {
                    // Every state's transitions are removed before the new ones are built. If the
                    // visitor throws after this point, the machine is left with the transitions it
                    // managed to add.
                    procedure.ClearTransition();
                }

                //构建跳转条件
                BuildTransitionVisitor visitor = new BuildTransitionVisitor(EventDict, ProcedureDict);
                visitor.Visit(machineContext);

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 根据文件构造|重构状态机状态机状态跳转
        /// </summary>
        /// <param name="path">path为输入文件地址</param>
        /// <returns>返回创建结果，成功返回true</returns>
        public bool TransformByFile(string path)
        {
            // File wrapper for Transform, with the same read-only open and disposal as
            // CreateStateMachineByFile.
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return Transform(reader.ReadToEnd());
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 根据名称注册具体状态对象
        /// </summary>
        /// <param name="state_type">状态注册类型</param>
        /// <param name="name">状态名称</param>
        /// <param name="namePrev">状态名称前缀</param>
        public void CreateState(string state_type, string name, string namePrev = "")
        {
            IProcedure d = null;
            // The switch has only a default branch, so the lowered tag decides nothing; resolution
            // uses state_type exactly as passed.
            string state_tag = state_type.ToLower();
            switch (state_tag)
            {
                default:
                    try
                    {
                        // Stylet's keyed IoC.Get returns the IProcedure registered under this key;
                        // a failed lookup is turned into ScriptException below without the inner
                        // exception.
                        d = IoC.Get<IProcedure>(state_type);
                    }
                    catch (Exception)
                    {
                        throw new ScriptException("State " + state_type + " 定义出错, 该State未注入IoC中！");
                    }
                    break;
            }
            if (d == null)
                throw new ScriptException("State " + state_type + " 获取失败！");
            d.Name = name;
            d.NamePrev = namePrev;
            // Dictionary.Add throws ArgumentException if the name is already registered, so each
            // state name may be created only once.
            ProcedureDict.Add(name, d);
        }

        /// <summary>
        /// 根据名称注册具体状态对象
        /// </summary>
        /// <param name="state_type">状态注册类型</param>
        /// <param name="name">状态名称</param>
        /// <param name="namePrev">状态名称前缀</param>
        public bool TryCreateState(string state_type, string name, string namePrev = "")
        {
            // Returns false when the type cannot be resolved, but a duplicate name still throws
            // from Dictionary.Add below rather than returning false.
            IProcedure d = null;
            string state_tag = state_type.ToLower();
            switch (state_tag)
            {
                default:
                    try
                    {
                        d = IoC.Get<IProcedure>(state_type);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    break;
            }
            if (d == null)
                return false;
            d.Name = name;
            d.NamePrev = namePrev;
            ProcedureDict.Add(name, d);
            return true;
        }

        public void CreateState<T>(string name, string namePrev = "") where T : AbstractProcedure
        {
            IProcedure d = null;
            try
            {
                // The IoC key is the simple type name without namespace, so T must be registered
                // under its class name and two types with the same short name share one key.
                d = IoC.Get<IProcedure>(typeof(T).Name);
            }
            catch (Exception e)
            {
                // Unlike the string overload, this keeps the resolution failure as the inner
                // exception.
                throw new ScriptException("State " + typeof(T).ToString() + " 定义出错, 该State未注入IoC中！" , e);
            }
            
            if (d == null)
            {
                throw new ScriptException("State " + typeof(T).ToString() + " 获取失败！");
            }

            d.Name = name;
            d.NamePrev = namePrev;

            ProcedureDict.Add(name, d);
        }

        public bool TryCreateState<T>(string name, string namePrev = "") where T : AbstractProcedure
        {
            IProcedure d = null;
            try
            {
                // Same lookup by typeof(T).Name as CreateState<T>; as in the string overload, only
                // resolution failures become false.
                d = IoC.Get<IProcedure>(typeof(T).Name);
            }
            catch (Exception)
            {
                return false;
            }
            if (d == null)
                return false;

            d.Name = name;
            d.NamePrev = namePrev;

            ProcedureDict.Add(name, d);
            return true;
        }

        /// <summary>
        /// 基于触发器和当前状态，创建下一个状态
        /// </summary>
        /// <param name="eventName">触发器名称</param>
        /// <param name="lastState">当前状态</param>
        /// <param name="nextState">下一个状态</param>
        public void ConnectState(string eventName, string lastState, string nextState)
        {
            // The event is created and kept even if a state check below then throws.
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict[eventName] = new ProcedureEvent(eventName);
            }
            if (!ProcedureDict.ContainsKey(lastState))
            {
                throw new ScriptException("State " + lastState + " 连线出错, 该State未注入IoC中！");
            }

            if (!ProcedureDict.ContainsKey(nextState))
            {
                throw new ScriptException("State " + nextState + " 连线出错, 该State未注入IoC中！");
            }

            // Each state allows at most one transition per event, so a second edge for the same
            // event throws instead of replacing the first. The message names nextState, not
            // lastState.
            if (ProcedureDict[lastState].HasTransition(EventDict[eventName]))
            {
                throw new ScriptException("State " + nextState + " 连线出错, 重复接线！");
            }

            // Transitions are stored on the source state, keyed by the shared ProcedureEvent
            // object.
            ProcedureDict[lastState].AddTransition(EventDict[eventName], ProcedureDict[nextState]);
        }

        /// <summary>
        /// 基于触发器和当前状态，创建下一个状态
        /// </summary>
        /// <param name="eventName">触发器名称</param>
        /// <param name="lastState">当前状态</param>
        /// <param name="nextState">下一个状态</param>
        public bool TryConnectState(string eventName, string lastState, string nextState)
        {
            // Like ConnectState, this registers an unknown event before validating the states, so
            // a false result can still leave a new event behind.
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict[eventName] = new ProcedureEvent(eventName);
            }
            if (!ProcedureDict.ContainsKey(lastState) || !ProcedureDict.ContainsKey(nextState))
            {
                return false;
            }
            // An existing transition for this event is left unchanged and reported as false.
            if (ProcedureDict[lastState].HasTransition(EventDict[eventName]))
            {
                return false;
            }

            ProcedureDict[lastState].AddTransition(EventDict[eventName], ProcedureDict[nextState]);
            return true;
        }

        /// <summary>
        /// 基于状态和触发事件, 删除下一个状态
        /// </summary>
        /// <param name="eventName">触发器名称</param>
        /// <param name="lastState">当前状态</param>
        public void DeleteTransition(string eventName, string lastState)
        {
            // Even a delete registers an unknown event name, which then appears in GetEventNames.
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict[eventName] = new ProcedureEvent(eventName);
            }

            if (!ProcedureDict.ContainsKey(lastState))
            {
                throw new ScriptException("State " + lastState + " 删线出错, 该State未注入IoC中！");
            }

            // The state's DeleteTransition reports whether a transition existed; false becomes an
            // exception naming the missing event.
            if (!ProcedureDict[lastState].DeleteTransition(EventDict[eventName]))
            {
                throw new ScriptException("State " + lastState + " 删线出错, 该State无" + eventName + "事件！");
            }
        }

        /// <summary>
        /// 基于状态和触发事件, 删除下一个状态
        /// </summary>
        /// <param name="eventName">触发器名称</param>
        /// <param name="lastState">当前状态</param>
        public bool TryDeleteTransition(string eventName, string lastState)
        {
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict[eventName] = new ProcedureEvent(eventName);
            }
            if (!ProcedureDict.ContainsKey(lastState))
                return false;

            // Returns the state's own result, so false means either an unknown state or no
            // transition for this event.
            return ProcedureDict[lastState].DeleteTransition(EventDict[eventName]);
        }

        /// <summary>
        /// 移除当前某个状态下的所有的状态跳转
        /// </summary>
        /// <param name="lastState">当前状态</param>
        public void ClearTransition(string lastState)
        {
            // Removes every transition leaving this state; other states that point to it keep
            // their transitions.
            if (!ProcedureDict.ContainsKey(lastState))
            {
                throw new ScriptException("State " + lastState + " 删线出错, 该State未注入IoC中！");
            }

            ProcedureDict[lastState].ClearTransition();
        }

        /// <summary>
        /// 移除当前某个状态下的所有的状态跳转
        /// </summary>
        /// <param name="lastState">当前状态</param>
        public bool TryClearTransition(string lastState)
        {
            if (!ProcedureDict.ContainsKey(lastState))
                return false;

            // Same clearing as ClearTransition, with an unknown state reported as false instead of
            // an exception.
            ProcedureDict[lastState].ClearTransition();
            return true;
        }

        /// <summary>
        /// 状态机状态，添加Event事件分支
        /// </summary>
        /// <param name="state">当前状态名</param>
        /// <param name="eventName">当前Event事件名</param>
        /// <param name="branchEnum">分支 枚举</param>
        public void AddEvent(string state, string eventName, ProcEnum branchEnum)
        {
            // The enum value is passed as its underlying integer, so ProcEnum members and raw ints
            // select the same branch.
            AddEvent(state, eventName, (int)branchEnum);
        }

        /// <summary>
        /// 状态机状态，添加Event事件分支
        /// </summary>
        /// <param name="state">当前状态名</param>
        /// <param name="eventName">当前Event事件名</param>
        /// <param name="branch">分支 整数</param>
        public void AddEvent(string state, string eventName, int branch)
        {
            //状态机判定失效
            if (!ProcedureDict.ContainsKey(state))
            {
                // The state must already be registered, but an unknown event name is created below
                // rather than rejected.
                throw new ScriptException("State " + state + " 添加事件出错, 该State未注入IoC中！");
            }

            //新创建的外部事件
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict.Add(eventName, new ProcedureEvent(eventName));
            }

            //给外部状态添加事件监听
            ProcedureDict[state].SetBranchEvent(branch, EventDict[eventName]);
        }

        /// <summary>
        /// 状态机状态，添加Event事件分支
        /// </summary>
        /// <param name="state">当前状态名</param>
        /// <param name="eventName">当前Event事件名</param>
        /// <param name="branch">分支 整数</param>
        /// <returns>是否成功添加</returns>
        public bool TryAddEvent(string state, string eventName, int branch)
        {
            //状态机判定失效
            if (!ProcedureDict.ContainsKey(state))
            {
                // Unlike AddEvent, an unknown state gives false and creates no event, because this
                // check comes before the event is added.
                return false;
            }

            //新创建的外部事件
            if (!EventDict.ContainsKey(eventName))
            {
                EventDict.Add(eventName, new ProcedureEvent(eventName));
            }

            //给外部状态添加事件监听
            ProcedureDict[state].SetBranchEvent(branch, EventDict[eventName]);
            return true;
        }

        /// <summary>
        /// 状态机状态，添加Event事件分支
        /// </summary>
        /// <param name="state">当前状态名</param>
        /// <param name="eventName">当前Event事件名</param>
        /// <param name="branchEnum">分支 枚举</param>
        /// <returns>是否成功添加</returns>
        public bool TryAddEvent(string state, string eventName, ProcEnum branchEnum)
        {
            // Forwards the enum as its integer value.
            return TryAddEvent(state, eventName, (int)branchEnum);
        }



        /// <summary>
        /// 状态事件字典
        /// </summary>
        protected Dictionary<string, ProcedureEvent> EventDict = new Dictionary<string, ProcedureEvent>();

        /// <summary>
        /// 状态字典
        /// </summary>
        protected Dictionary<string, IProcedure> ProcedureDict = new Dictionary<string, IProcedure>();



    }

    /// <summary>
    /// Thrown by the non-Try methods for script and wiring errors; the two-argument constructor
    /// keeps the underlying exception as InnerException.
    /// </summary>
    public class ScriptException : Exception
    {
        public ScriptException(string message) : base(message)
        {
        }
        public ScriptException(string message, Exception e) : base(message, e)
        {
        }
    }
}
