#!/bin/sh
exec xchm "${1#file://}"
