using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;
using IToken = Antlr4.Runtime.IToken;

namespace ZalmeFen.Procedure {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.6")]
[System.CLSCompliant(false)]
public class StateMachineScriptParser : Parser {
	public const int
		T__0 = 1, T__1 = 2, T__2 = 3, T__3 = 4, T__4 = 5, T__5 = 6, T__6 = 7, T__7 = 8,
		T__8 = 9, T__9 = 10, T__10 = 11, NONE = 12, NEXT = 13, SUCCESS = 14, FAILED = 15,
		ERROR = 16, BREAK = 17, CANCEL = 18, TRIGGER = 19, COLON = 20, SEMICOLON = 21,
		STRING = 22, INT = 23, WS = 24, COMMENT = 25, LINE_COMMENT = 26;
	public const int
		RULE_machine = 0, RULE_namespace = 1, RULE_expression = 2, RULE_state_statement = 3,
		RULE_state_branch = 4, RULE_event_statement = 5, RULE_transition = 6;

	public static readonly string[] ruleNames = {
		"machine", "namespace", "expression", "state_statement", "state_branch",
		"event_statement", "transition"
	};

	private static readonly string[] _LiteralNames = {
		null, "'namespace'", "'{'", "'}'", "'def'", "'as'", "'state'", "'('",
		"')'", "'branch'", "'event'", "'to'", "'none'", "'next'", "'success'",
		"'failed'", "'error'", "'break'", "'cancel'", null, "':'", "';'"
	};
	private static readonly string[] _SymbolicNames = {
		null, null, null, null, null, null, null, null, null, null, null, null,
		"NONE", "NEXT", "SUCCESS", "FAILED", "ERROR", "BREAK", "CANCEL", "TRIGGER",
		"COLON", "SEMICOLON", "STRING", "INT", "WS", "COMMENT", "LINE_COMMENT"
	};
	public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);

	[Obsolete("Use Vocabulary instead.")]
	public static readonly string[] tokenNames = GenerateTokenNames(DefaultVocabulary, _SymbolicNames.Length);

	public static readonly string _serializedATN =
		"\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3\x1Ci\x4\x2\t\x2"+
		"\x4\x3\t\x3\x4\x4\t\x4\x4\x5\t\x5\x4\x6\t\x6\x4\a\t\a\x4\b\t\b\x3\x2\a"+
		"\x2\x12\n\x2\f\x2\xE\x2\x15\v\x2\x3\x2\a\x2\x18\n\x2\f\x2\xE\x2\x1B\v"+
		"\x2\x3\x2\x5\x2\x1E\n\x2\x3\x3\x3\x3\x3\x3\x3\x3\a\x3$\n\x3\f\x3\xE\x3"+
		"\'\v\x3\x3\x3\x3\x3\x3\x4\x3\x4\x3\x4\x3\x4\x5\x4/\n\x4\x3\x5\x3\x5\x3"+
		"\x5\x3\x5\x3\x5\x3\x5\x3\x5\a\x5\x38\n\x5\f\x5\xE\x5;\v\x5\x3\x5\x3\x5"+
		"\x3\x5\x3\x5\x3\x5\x5\x5\x42\n\x5\x3\x5\x3\x5\x3\x5\a\x5G\n\x5\f\x5\xE"+
		"\x5J\v\x5\x3\x5\x5\x5M\n\x5\x3\x6\x3\x6\x3\x6\x3\x6\x3\x6\x3\x6\x3\x6"+
		"\x3\x6\x3\x6\x5\x6X\n\x6\x3\a\x3\a\x3\a\x5\a]\n\a\x3\a\x3\a\x3\a\x3\b"+
		"\x3\b\x3\b\x3\b\x3\b\x3\b\x3\b\x3\b\x2\x2\x2\t\x2\x2\x4\x2\x6\x2\b\x2"+
		"\n\x2\f\x2\xE\x2\x2\x3\x5\x2\xE\xE\x10\x14\x19\x19o\x2\x1D\x3\x2\x2\x2"+
		"\x4\x1F\x3\x2\x2\x2\x6.\x3\x2\x2\x2\bL\x3\x2\x2\x2\nW\x3\x2\x2\x2\fY\x3"+
		"\x2\x2\x2\xE\x61\x3\x2\x2\x2\x10\x12\x5\x6\x4\x2\x11\x10\x3\x2\x2\x2\x12"+
		"\x15\x3\x2\x2\x2\x13\x11\x3\x2\x2\x2\x13\x14\x3\x2\x2\x2\x14\x1E\x3\x2"+
		"\x2\x2\x15\x13\x3\x2\x2\x2\x16\x18\x5\x4\x3\x2\x17\x16\x3\x2\x2\x2\x18"+
		"\x1B\x3\x2\x2\x2\x19\x17\x3\x2\x2\x2\x19\x1A\x3\x2\x2\x2\x1A\x1E\x3\x2"+
		"\x2\x2\x1B\x19\x3\x2\x2\x2\x1C\x1E\a\x2\x2\x3\x1D\x13\x3\x2\x2\x2\x1D"+
		"\x19\x3\x2\x2\x2\x1D\x1C\x3\x2\x2\x2\x1E\x3\x3\x2\x2\x2\x1F \a\x3\x2\x2"+
		" !\a\x18\x2\x2!%\a\x4\x2\x2\"$\x5\x6\x4\x2#\"\x3\x2\x2\x2$\'\x3\x2\x2"+
		"\x2%#\x3\x2\x2\x2%&\x3\x2\x2\x2&(\x3\x2\x2\x2\'%\x3\x2\x2\x2()\a\x5\x2"+
		"\x2)\x5\x3\x2\x2\x2*/\x5\b\x5\x2+/\x5\f\a\x2,/\x5\xE\b\x2-/\x5\n\x6\x2"+
		".*\x3\x2\x2\x2.+\x3\x2\x2\x2.,\x3\x2\x2\x2.-\x3\x2\x2\x2/\a\x3\x2\x2\x2"+
		"\x30\x31\a\x6\x2\x2\x31\x32\a\x18\x2\x2\x32\x33\a\a\x2\x2\x33\x34\a\x18"+
		"\x2\x2\x34\x35\a\b\x2\x2\x35\x39\a\x4\x2\x2\x36\x38\x5\n\x6\x2\x37\x36"+
		"\x3\x2\x2\x2\x38;\x3\x2\x2\x2\x39\x37\x3\x2\x2\x2\x39:\x3\x2\x2\x2:<\x3"+
		"\x2\x2\x2;\x39\x3\x2\x2\x2<M\a\x5\x2\x2=>\a\x6\x2\x2>?\a\x18\x2\x2?\x41"+
		"\a\t\x2\x2@\x42\a\x18\x2\x2\x41@\x3\x2\x2\x2\x41\x42\x3\x2\x2\x2\x42\x43"+
		"\x3\x2\x2\x2\x43\x44\a\n\x2\x2\x44H\a\x4\x2\x2\x45G\x5\n\x6\x2\x46\x45"+
		"\x3\x2\x2\x2GJ\x3\x2\x2\x2H\x46\x3\x2\x2\x2HI\x3\x2\x2\x2IK\x3\x2\x2\x2"+
		"JH\x3\x2\x2\x2KM\a\x5\x2\x2L\x30\x3\x2\x2\x2L=\x3\x2\x2\x2M\t\x3\x2\x2"+
		"\x2NO\a\v\x2\x2OP\a\x19\x2\x2PQ\a\x15\x2\x2QR\a\x18\x2\x2RX\a\x17\x2\x2"+
		"ST\t\x2\x2\x2TU\a\x15\x2\x2UV\a\x18\x2\x2VX\a\x17\x2\x2WN\x3\x2\x2\x2"+
		"WS\x3\x2\x2\x2X\v\x3\x2\x2\x2YZ\a\x6\x2\x2Z\\\a\x18\x2\x2[]\a\a\x2\x2"+
		"\\[\x3\x2\x2\x2\\]\x3\x2\x2\x2]^\x3\x2\x2\x2^_\a\f\x2\x2_`\a\x17\x2\x2"+
		"`\r\x3\x2\x2\x2\x61\x62\a\x18\x2\x2\x62\x63\a\x15\x2\x2\x63\x64\a\x18"+
		"\x2\x2\x64\x65\a\r\x2\x2\x65\x66\a\x18\x2\x2\x66g\a\x17\x2\x2g\xF\x3\x2"+
		"\x2\x2\r\x13\x19\x1D%.\x39\x41HLW\\";

	public static readonly ATN _ATN = new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());

	private static string[] GenerateTokenNames(IVocabulary vocabulary, int length) {
		string[] names = new string[length];
		for (int i = 0; i < names.Length; i++) {
			names[i] = vocabulary.GetLiteralName(i);
			if (names[i] == null) {
				names[i] = vocabulary.GetSymbolicName(i);
			}
			if (names[i] == null) {
				names[i] = "<INVALID>";
			}
		}
		return names;
	}

	[Obsolete("Use IRecognizer.Vocabulary instead.")]
	public override string[] TokenNames { get { return tokenNames; } }

	[NotNull]
	public override IVocabulary Vocabulary { get { return DefaultVocabulary; } }

	public override string GrammarFileName { get { return "StateMachineScript.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public StateMachineScriptParser(ITokenStream input)
		: base(input)
	{
		_interp = new ParserATNSimulator(this, _ATN);
	}

	public class MachineContext : ParserRuleContext {
		public ExpressionContext[] expression() {
			return GetRuleContexts<ExpressionContext>();
		}
		public ExpressionContext expression(int i) {
			return GetRuleContext<ExpressionContext>(i);
		}
		public NamespaceContext[] @namespace() {
			return GetRuleContexts<NamespaceContext>();
		}
		public NamespaceContext @namespace(int i) {
			return GetRuleContext<NamespaceContext>(i);
		}
        public ITerminalNode Eof() { return GetToken(StateMachineScriptParser.Eof, 0); }
		public MachineContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_machine; } }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterMachine(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitMachine(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMachine(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public MachineContext machine() {
		MachineContext _localctx = new MachineContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_machine);
		int _la;
		try {
			State = 27;
			_errHandler.Sync(this);
			switch (Interpreter.AdaptivePredict(_input, 2, _ctx)) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				State = 17;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << T__3) | (1L << T__8) | (1L << NONE) | (1L << SUCCESS) | (1L << FAILED) | (1L << ERROR) | (1L << BREAK) | (1L << CANCEL) | (1L << STRING) | (1L << INT))) != 0) {
					State = 14;
					expression();
					State = 19;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				State = 23;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (_la == T__0) {
					State = 20;
					@namespace();
					State = 25;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				State = 26;
				Match(Eof);
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class NamespaceContext : ParserRuleContext {
		public ITerminalNode STRING() { return GetToken(StateMachineScriptParser.STRING, 0); }
		public ExpressionContext[] expression() {
			return GetRuleContexts<ExpressionContext>();
		}
		public ExpressionContext expression(int i) {
			return GetRuleContext<ExpressionContext>(i);
		}
		public NamespaceContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_namespace; } }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterNamespace(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitNamespace(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNamespace(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public NamespaceContext @namespace() {
		NamespaceContext _localctx = new NamespaceContext(_ctx, State);
		EnterRule(_localctx, 2, RULE_namespace);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			State = 29;
			Match(T__0);
			State = 30;
			Match(STRING);
			State = 31;
			Match(T__1);
			State = 35;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << T__3) | (1L << T__8) | (1L << NONE) | (1L << SUCCESS) | (1L << FAILED) | (1L << ERROR) | (1L << BREAK) | (1L << CANCEL) | (1L << STRING) | (1L << INT))) != 0) {
				State = 32;
				expression();
				State = 37;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			State = 38;
			Match(T__2);
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class ExpressionContext : ParserRuleContext {
		public State_statementContext state_statement() {
			return GetRuleContext<State_statementContext>(0);
		}
		public Event_statementContext event_statement() {
			return GetRuleContext<Event_statementContext>(0);
		}
		public TransitionContext transition() {
			return GetRuleContext<TransitionContext>(0);
		}
		public State_branchContext state_branch() {
			return GetRuleContext<State_branchContext>(0);
		}
		public ExpressionContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_expression; } }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterExpression(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitExpression(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExpression(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ExpressionContext expression() {
		ExpressionContext _localctx = new ExpressionContext(_ctx, State);
		EnterRule(_localctx, 4, RULE_expression);
		try {
			State = 44;
			_errHandler.Sync(this);
			switch (Interpreter.AdaptivePredict(_input, 4, _ctx)) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				State = 40;
				state_statement();
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				State = 41;
				event_statement();
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				State = 42;
				transition();
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				State = 43;
				state_branch();
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class State_statementContext : ParserRuleContext {
		public State_statementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_state_statement; } }

		public State_statementContext() { }
		public virtual void CopyFrom(State_statementContext context) {
			base.CopyFrom(context);
		}
	}
	public class DefStateContext : State_statementContext {
		public ITerminalNode[] STRING() { return GetTokens(StateMachineScriptParser.STRING); }
		public ITerminalNode STRING(int i) {
			return GetToken(StateMachineScriptParser.STRING, i);
		}
		public State_branchContext[] state_branch() {
			return GetRuleContexts<State_branchContext>();
		}
		public State_branchContext state_branch(int i) {
			return GetRuleContext<State_branchContext>(i);
		}
		public DefStateContext(State_statementContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefState(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefState(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefState(this);
			else return visitor.VisitChildren(this);
		}
	}
	public class DefState2Context : State_statementContext {
		public ITerminalNode[] STRING() { return GetTokens(StateMachineScriptParser.STRING); }
		public ITerminalNode STRING(int i) {
			return GetToken(StateMachineScriptParser.STRING, i);
		}
		public State_branchContext[] state_branch() {
			return GetRuleContexts<State_branchContext>();
		}
		public State_branchContext state_branch(int i) {
			return GetRuleContext<State_branchContext>(i);
		}
		public DefState2Context(State_statementContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefState2(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefState2(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefState2(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public State_statementContext state_statement() {
		State_statementContext _localctx = new State_statementContext(_ctx, State);
		EnterRule(_localctx, 6, RULE_state_statement);
		int _la;
		try {
			State = 74;
			_errHandler.Sync(this);
			switch (Interpreter.AdaptivePredict(_input, 8, _ctx)) {
			case 1:
				_localctx = new DefStateContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				State = 46;
				Match(T__3);
				State = 47;
				Match(STRING);
				State = 48;
				Match(T__4);
				State = 49;
				Match(STRING);
				State = 50;
				Match(T__5);
				State = 51;
				Match(T__1);
				State = 55;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << T__8) | (1L << NONE) | (1L << SUCCESS) | (1L << FAILED) | (1L << ERROR) | (1L << BREAK) | (1L << CANCEL) | (1L << INT))) != 0) {
					State = 52;
					state_branch();
					State = 57;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 58;
				Match(T__2);
				break;
			case 2:
				_localctx = new DefState2Context(_localctx);
				EnterOuterAlt(_localctx, 2);
				State = 59;
				Match(T__3);
				State = 60;
				Match(STRING);
				State = 61;
				Match(T__6);
				State = 63;
				_errHandler.Sync(this);
				_la = _input.La(1);
				if (_la == STRING) {
					State = 62;
					Match(STRING);
				}
				State = 65;
				Match(T__7);
				State = 66;
				Match(T__1);
				State = 70;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << T__8) | (1L << NONE) | (1L << SUCCESS) | (1L << FAILED) | (1L << ERROR) | (1L << BREAK) | (1L << CANCEL) | (1L << INT))) != 0) {
					State = 67;
					state_branch();
					State = 72;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 73;
				Match(T__2);
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class State_branchContext : ParserRuleContext {
		public State_branchContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_state_branch; } }

		public State_branchContext() { }
		public virtual void CopyFrom(State_branchContext context) {
			base.CopyFrom(context);
		}
	}
	public class DefBranchContext : State_branchContext {
		public ITerminalNode INT() { return GetToken(StateMachineScriptParser.INT, 0); }
		public ITerminalNode TRIGGER() { return GetToken(StateMachineScriptParser.TRIGGER, 0); }
		public ITerminalNode STRING() { return GetToken(StateMachineScriptParser.STRING, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(StateMachineScriptParser.SEMICOLON, 0); }
		public DefBranchContext(State_branchContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefBranch(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefBranch(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefBranch(this);
			else return visitor.VisitChildren(this);
		}
	}
	public class DefBranch2Context : State_branchContext {
		public IToken branch_type;
		public ITerminalNode TRIGGER() { return GetToken(StateMachineScriptParser.TRIGGER, 0); }
		public ITerminalNode STRING() { return GetToken(StateMachineScriptParser.STRING, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(StateMachineScriptParser.SEMICOLON, 0); }
		public ITerminalNode INT() { return GetToken(StateMachineScriptParser.INT, 0); }
		public ITerminalNode NONE() { return GetToken(StateMachineScriptParser.NONE, 0); }
		public ITerminalNode SUCCESS() { return GetToken(StateMachineScriptParser.SUCCESS, 0); }
		public ITerminalNode FAILED() { return GetToken(StateMachineScriptParser.FAILED, 0); }
		public ITerminalNode ERROR() { return GetToken(StateMachineScriptParser.ERROR, 0); }
		public ITerminalNode BREAK() { return GetToken(StateMachineScriptParser.BREAK, 0); }
		public ITerminalNode CANCEL() { return GetToken(StateMachineScriptParser.CANCEL, 0); }
		public DefBranch2Context(State_branchContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefBranch2(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefBranch2(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefBranch2(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public State_branchContext state_branch() {
		State_branchContext _localctx = new State_branchContext(_ctx, State);
		EnterRule(_localctx, 8, RULE_state_branch);
		int _la;
		try {
			State = 85;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case T__8:
				_localctx = new DefBranchContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				State = 76;
				Match(T__8);
				State = 77;
				Match(INT);
				State = 78;
				Match(TRIGGER);
				State = 79;
				Match(STRING);
				State = 80;
				Match(SEMICOLON);
				break;
			case NONE:
			case SUCCESS:
			case FAILED:
			case ERROR:
			case BREAK:
			case CANCEL:
			case INT:
				_localctx = new DefBranch2Context(_localctx);
				EnterOuterAlt(_localctx, 2);
				State = 81;
				((DefBranch2Context)_localctx).branch_type = _input.Lt(1);
				_la = _input.La(1);
				if (!(((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << NONE) | (1L << SUCCESS) | (1L << FAILED) | (1L << ERROR) | (1L << BREAK) | (1L << CANCEL) | (1L << INT))) != 0)) {
					((DefBranch2Context)_localctx).branch_type = _errHandler.RecoverInline(this);
				}
				else {
					if (_input.La(1) == Eof) {
						matchedEOF = true;
					}
					_errHandler.ReportMatch(this);
					Consume();
				}
				State = 82;
				Match(TRIGGER);
				State = 83;
				Match(STRING);
				State = 84;
				Match(SEMICOLON);
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Event_statementContext : ParserRuleContext {
		public Event_statementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_event_statement; } }

		public Event_statementContext() { }
		public virtual void CopyFrom(Event_statementContext context) {
			base.CopyFrom(context);
		}
	}
	public class DefEventContext : Event_statementContext {
		public ITerminalNode STRING() { return GetToken(StateMachineScriptParser.STRING, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(StateMachineScriptParser.SEMICOLON, 0); }
		public DefEventContext(Event_statementContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefEvent(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefEvent(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefEvent(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Event_statementContext event_statement() {
		Event_statementContext _localctx = new Event_statementContext(_ctx, State);
		EnterRule(_localctx, 10, RULE_event_statement);
		int _la;
		try {
			_localctx = new DefEventContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			State = 87;
			Match(T__3);
			State = 88;
			Match(STRING);
			State = 90;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if (_la == T__4) {
				State = 89;
				Match(T__4);
			}
			State = 92;
			Match(T__9);
			State = 93;
			Match(SEMICOLON);
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class TransitionContext : ParserRuleContext {
		public TransitionContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_transition; } }

		public TransitionContext() { }
		public virtual void CopyFrom(TransitionContext context) {
			base.CopyFrom(context);
		}
	}
	public class DefTransitionContext : TransitionContext {
		public ITerminalNode[] STRING() { return GetTokens(StateMachineScriptParser.STRING); }
		public ITerminalNode STRING(int i) {
			return GetToken(StateMachineScriptParser.STRING, i);
		}
		public ITerminalNode TRIGGER() { return GetToken(StateMachineScriptParser.TRIGGER, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(StateMachineScriptParser.SEMICOLON, 0); }
		public DefTransitionContext(TransitionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.EnterDefTransition(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IStateMachineScriptListener typedListener = listener as IStateMachineScriptListener;
			if (typedListener != null) typedListener.ExitDefTransition(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IStateMachineScriptVisitor<TResult> typedVisitor = visitor as IStateMachineScriptVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDefTransition(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TransitionContext transition() {
		TransitionContext _localctx = new TransitionContext(_ctx, State);
		EnterRule(_localctx, 12, RULE_transition);
		try {
			_localctx = new DefTransitionContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			State = 95;
			Match(STRING);
			State = 96;
			Match(TRIGGER);
			State = 97;
			Match(STRING);
			State = 98;
			Match(T__10);
			State = 99;
			Match(STRING);
			State = 100;
			Match(SEMICOLON);
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}
}

}
