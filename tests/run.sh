#!/bin/bash
cd "$(dirname "$0")/.."
setsid bash start.sh &
trap "kill -- -$!" EXIT
url=http://localhost:8080
for i in {1..150}; do curl -sf $url/Default.aspx > /dev/null && break; sleep 2; done
export PGPASSWORD=house
sql() { out=$(psql -h localhost -U house -Atc "$1"); }
has() { grep -q "$1" <<< "$out"; }
pass=0 fail=0
check() { if eval "$2"; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
post() {
  out=$(curl -s -D - $url/$1 $(curl -s $url/$1 | sed -n 's/.*name="\(__[A-Z]*\)" id="[^"]*" value="\([^"]*\)".*/-F \1=\2/p') -F "$2=x" "${@:3}")
}
sql "truncate Thouse restart identity"
post Default.aspx AddButton; check 首页导入 'has "Location:.*/AddWord.aspx"'
post Default.aspx queryButton; check 首页查询 'has "Location:.*/queryHouseInfo.aspx"'
post AddWord.aspx UploadFile -F FileUpload1=@tests/houses.docx; check 导入Word 'has 成功导入2条 && sql "select t from Thouse t order by id" && test "$out" = "(1,张三公司,张三,房权证001,东城路1号,88.5,1998,3/6,住宅,5000,442500,李评,2026-01-05)
(2,李四银行,李四,房权证002,西湖街2号,120,2005,1/2,商业,8000,960000,王评,2026-02-10)"'
post AddWord.aspx UploadFile; check 未选文件 'has 请选择 && sql "select count(*) from Thouse" && test $out = 2'
post queryHouseInfo.aspx queryButton -F txtUserName=张三; check 按委托方 'has 东城路1号 && ! has 西湖街2号'
post queryHouseInfo.aspx queryButton -F txtUserName=张三 -F txtAddress=西湖; check 两个条件 '! has 东城路1号 && ! has 西湖街2号'
post queryHouseInfo.aspx queryButton; check 无条件 'has 东城路1号 && has 西湖街2号'
post queryHouseInfo.aspx ConvertToExcel -F txtevaluateUser=王评; out=$(iconv -f GB2312 <<< "$out")
check 导出Excel 'has "attachment; filename=MyExcelFile.xls" && has "^序号	委托方.*评估日期	备注$" && has "^2	李四银行	李四	房权证002	西湖街2号	120	2005	1/2	商业	8000	960000	王评	2026-02-10	$" && ! has 东城路1号'
post queryHouseInfo.aspx Button1; check 返回 'has "Location:.*/Default.aspx"'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
