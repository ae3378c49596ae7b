create table TENPO (KAISYA integer, CD integer, NM text);
create table SYOHN (CD integer, SYOHNNM text, BUMON integer, MAKER integer, CLASSE integer, URITAX integer, DKIN numeric, UKIN numeric, MIX integer, TEIKA numeric, DKINS numeric, UKINS numeric, DKINZ numeric, UKINZ numeric, COLORNO integer, SIZENO integer, HINBAN text, SIIRE integer);
create table HANYO (KAISYA integer, MASTER integer, CD integer, NM text, COND1 integer, COND2 integer);
