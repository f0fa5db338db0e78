#!/bin/bash
# 启动站点，用 curl 按下各页的按钮，检查各项功能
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
  page=$(curl -s $url/$1)
  f() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
  out=$(curl -s -D - $url/$1 -F "__VIEWSTATE=$(f __VIEWSTATE)" -F "__EVENTVALIDATION=$(f __EVENTVALIDATION)" -F "$2=x" "${@:3}")
}
sql "truncate Thouse restart identity"
post Default.aspx AddButton; check 首页到导入页 'has "Location:.*/AddWord.aspx"'
post Default.aspx queryButton; check 首页到查询页 'has "Location:.*/queryHouseInfo.aspx"'
sql "insert into Thouse values (default,'张三公司','张三','房权证001','东城路1号','88.5','1998','3/6','住宅','5000','442500','李评','2026-01-05'),(default,'李四银行','李四','房权证002','西湖街2号','120','2005','1/2','商业','8000','960000','王评','2026-02-10')"
post queryHouseInfo.aspx queryButton -F txtUserName=张三; check 按委托方查询 'has 东城路1号 && ! has 西湖街2号'
post queryHouseInfo.aspx queryButton -F txtUserName=张三 -F txtAddress=西湖; check 两个条件同时满足 '! has 东城路1号 && ! has 西湖街2号'
post queryHouseInfo.aspx queryButton; check 无条件查出全部 'has 东城路1号 && has 西湖街2号'
post queryHouseInfo.aspx ConvertToExcel -F txtevaluateUser=王评; out=$(iconv -f GB2312 <<< "$out")
check 导出Excel 'has "attachment; filename=MyExcelFile.xls" && has "^序号	委托方	产权人	产权证号	房屋座落	建筑面积(平方米)	建成年代	层次/层数	使用性质	评估单价(元/平方米)	评估总价值(元)	现场评估人员	评估日期	备注" && has "^2	李四银行	李四	房权证002	西湖街2号	120	2005	1/2	商业	8000	960000	王评	2026-02-10	$" && ! has 东城路1号'
post queryHouseInfo.aspx Button1; check 返回首页 'has "Location:.*/Default.aspx"'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
