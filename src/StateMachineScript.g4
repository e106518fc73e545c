grammar StateMachineScript;

machine
    : expression*
    | namespace*
    | EOF
    ;

namespace
    : 'namespace' STRING '{' expression* '}'
    ;

expression
    : state_statement
    | event_statement
    | transition
    | state_branch
    ;

state_statement
    : 'def' STRING 'as' STRING 'state' '{' state_branch* '}'    # defState
    | 'def' STRING '(' STRING? ')' '{' state_branch* '}'        # defState2
    ;

state_branch
    : 'branch' INT TRIGGER STRING SEMICOLON                                                 # defBranch
    | branch_type=(NONE | SUCCESS | FAILED | ERROR | BREAK | CANCEL | INT) TRIGGER STRING SEMICOLON # defBranch2
    ;

event_statement
    : 'def' STRING 'as'? 'event' SEMICOLON    # defEvent
    ;

transition
    : STRING TRIGGER STRING 'to' STRING SEMICOLON    # defTransition
    ;

NONE : 'none' ;
NEXT : 'next' ;
SUCCESS : 'success' ;
FAILED : 'failed' ;
ERROR : 'error' ;
BREAK : 'break' ;
CANCEL : 'cancel' ;
TRIGGER : '-' '>' ;
COLON : ':' ;
SEMICOLON : ';' ;
STRING : [a-zA-Z_] [a-zA-Z_0-9.]* ;
INT : [0-9]+ ;
WS : [ \t\r\n]+ -> skip ;
COMMENT : '/*' .*? '*/' -> skip ;
LINE_COMMENT : '//' ~[\r\n]* -> skip ;
